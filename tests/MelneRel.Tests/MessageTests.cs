using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ConnectionView;
using InterProcess;
using MelneRel.Common;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public class MessageTests
    {
        static byte[] Serialize(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, message);
                return stream.ToArray();
            }
        }

        /// Hands the listener window a WM_COPYDATA as Windows lays it out: ULONG_PTR dwData, DWORD cbData, PVOID lpData.
        static void Send(int type, byte[] data)
        {
            object instance = typeof(InterProcessMessaging).GetField("_theInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            NativeWindow window = (NativeWindow)instance.GetType().GetField("_notificationWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(instance);
            IntPtr copyData = Marshal.AllocHGlobal(3 * IntPtr.Size);
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                Marshal.WriteIntPtr(copyData, 0, (IntPtr)type);
                Marshal.WriteInt32(copyData, IntPtr.Size, data.Length);
                Marshal.WriteIntPtr(copyData, 2 * IntPtr.Size, pinned.AddrOfPinnedObject());
                typeof(NativeWindow).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { Message.Create(window.Handle, 74, IntPtr.Zero, copyData) });
            }
            finally
            {
                pinned.Free();
                Marshal.FreeHGlobal(copyData);
            }
        }

        static List<RcEventExchangeArgs> Receive(Action send)
        {
            List<RcEventExchangeArgs> received = new List<RcEventExchangeArgs>();
            EventManager.RcExchangeEventHandler handler = (s, e) => received.Add(e);
            InterProcessMessaging.Initialize();
            WorkSpace.EventsManager.AscToOpenFile += handler;
            try
            {
                send();
            }
            finally
            {
                WorkSpace.EventsManager.AscToOpenFile -= handler;
            }
            return received;
        }

        [Fact]
        public void ASecondInstancesArgumentsOrItsCallToShowUpReachTheFirstAndNoOtherObjectIsRead()
        {
            string[] arguments = { "MelneRel.exe", "/data/bridge.rcn" };

            List<RcEventExchangeArgs> received = Receive(delegate
            {
                Send(1, Serialize(arguments));
                Send(1, new byte[0]);
                Exception refused = Assert.Throws<TargetInvocationException>(() => Send(1, Serialize(new List<string>(arguments))));
                Assert.IsType<SerializationException>(refused.InnerException);
            });

            Assert.Equal(2, received.Count);
            Assert.Equal(2, received[0].Sender);
            Assert.Equal(arguments, received[0].Messages);
            Assert.Equal(0, received[1].Sender);
        }

        [Fact]
        public void ACancelStopsTheSolveAndTheListenerGoesOnHearingTheOtherProcesses()
        {
            string[] arguments = { "MelneRel.exe", "/data/bridge.rcn" };
            try
            {
                List<RcEventExchangeArgs> received = Receive(delegate
                {
                    Send(4, new byte[0]);
                    Assert.True(Progressor.CheckCancel());
                    Send(1, Serialize(arguments));
                });

                Assert.Single(received);
                Assert.Equal(arguments, received[0].Messages);
            }
            finally
            {
                typeof(WorkSpace).GetField("_stopRequestActions", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }
        }
    }
}
