/*
 * Fans application events out to subscribers and links them to messages from other processes. Each
 * Raise method copies its event's delegate to a local, checks it for null and calls it with new or
 * caller-supplied arguments. Twelve of these methods first pass a fixed numeric ID to
 * Module1.RaiseKernelEvent. The constructor subscribes to three inter-process messages. The
 * handlers for those messages turn each one into AscToCloseForms followed by AscToOpenFile with a
 * request code of 0, 1 or 2, or into a halt of progress and workspace actions followed by
 * CancelEvent. SendResponseMessage works in the other direction: it packs flags and text into a
 * struct and passes that struct's address back over the inter-process channel.
 */
using System;
using System.IO;
using System.Text;
using MelneRel.Data;


namespace MelneRel.Common
{
    #region EventManager
    /// <summary>
    /// Manager for application level events.
    /// </summary>
    public unsafe class EventManager
    {
    #region Contained Types
        /// <summary>
        /// Every event here uses this delegate except AscToOpenFile. Some callers in this class
        /// pass null for the RcEventArgs (AscToCloseForms, CancelEvent), so handlers must check the
        /// argument before using it.
        /// </summary>
        public delegate void RcEventHandler(object sender, RcEventArgs re);
        /// <summary>
        /// Only AscToOpenFile uses this delegate. Its RcEventExchangeArgs carry a request code
        /// together with either a file name or an argument array.
        /// </summary>
        public delegate void RcExchangeEventHandler(object sender, RcEventExchangeArgs re);

    #endregion

    #region Class methods.
    #region constructor
        public EventManager()
        {
            // Routes the three inter-process messages to the handlers at the end of the class: a
            // new-instance request, an exchange request and a cancel request.
            InterProcess.InterProcessMessaging.NewInstanceMessage += new InterProcess.NewInstanceMessageEventHandler(SendNewInstanceMessage);
            InterProcess.InterProcessMessaging.ExchangeMessage += new InterProcess.ExchangeMessageEventHandler(SendExchangeMessage);
            InterProcess.InterProcessMessaging.CancelMessage += new InterProcess.CancelMessageEventHandler(SendCancelMessage);
        }
    #endregion

    #region Events

        public event RcEventHandler SelectionChanged;
        /// <summary>
        /// The kernel notification goes out before any local subscriber runs, so a subscriber that
        /// throws cannot stop it. The constant is cast to T_Event_Kernel, and the payload is always
        /// null.
        /// </summary>
        public void RaiseSelectionChanged( object e) { const int kEventID = 0x1; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                // Copying the delegate to a local first means an unsubscribe on another thread
                // between the null check and the call cannot make the call fail. Every Raise
                // method in this class repeats this step.
                RcEventHandler ev = SelectionChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        public event RcEventHandler ProjectCreated;
        public void RaiseProjectCreated( object e) { const int kEventID = 0x14; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectCreated; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        public event RcEventHandler ProjectClosed;
        /// <summary>
        /// ProjectClosed has no kernel ID, so only local subscribers hear about it. ProjectLoading,
        /// ConnectionTitleChanged, PlotOptionsChanged, SelectedItemChanged, ActiveViewChanged,
        /// ActiveSceneChanged and LoadCombinationChanged behave the same way.
        /// </summary>
        public void RaiseProjectClosed( object e) { 
            RcEventHandler ev = ProjectClosed; 
            if(ev!= null) 
            { 

                ev(e, new RcEventArgs());
            }
              
        }


        public event RcEventHandler ProjectLoading;
        public void RaiseProjectLoading( object e) { 
            RcEventHandler ev = ProjectLoading; 
            if(ev!= null) 
            { 

                ev(e, new RcEventArgs());
            }

        }


        public event RcEventHandler ProjectLoaded;
        public void RaiseProjectLoaded( object e) { const int kEventID = 0x6; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectLoaded; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }

            }


        public event RcEventHandler ProjectStaffChanged;
        /// <summary>
        /// ProjectStaffChanged, ProjectDataChanged and ProjectTitleChanged all use ID 0, so the
        /// kernel side receives the same value for all three.
        /// </summary>
        public void RaiseProjectStaffChanged( object e) { const int kEventID = 0x0; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectStaffChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        public event RcEventHandler ProjectDataChanged;
        /// <summary>
        /// The int userData reaches only local subscribers through RcEventArgs. The kernel call
        /// still passes null.
        /// </summary>
        public void RaiseProjectDataChanged( object e, int userData ) { const int kEventID = 0x0; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectDataChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs(userData));
                }
              
            }


        public event RcEventHandler ProjectTitleChanged;
        public void RaiseProjectTitleChanged( object e, string userData ) { const int kEventID = 0x0; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectTitleChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs(userData));
                }

            }


        public event RcEventHandler ConnectionTitleChanged;
        public void RaiseConnectionTitleChanged( object e, string userData ) { 
            RcEventHandler ev = ConnectionTitleChanged; 
            if(ev!= null) 
            { 
                
                ev(e, new RcEventArgs(userData));
            }

        }


        public event RcEventHandler PreferencesChanged;
        public void RaisePreferencesChanged( object e) {
            const int kEventID = 0x3;

            Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
            RcEventHandler ev = PreferencesChanged;
            if (ev != null)
            {
                ev(e, new RcEventArgs());
            }

        }

        public event RcEventHandler PlotOptionsChanged;

        public void RaisePlotOptionsChanged(object e)
        {
            RcEventHandler ev = PlotOptionsChanged;
            if (ev != null)
            {
                ev(e, new RcEventArgs());
            }
        }


        public event RcEventHandler GridSourceChanged;
        /// <summary>
        /// As with ProjectDataChanged, userData goes only into the RcEventArgs and not to the
        /// kernel.
        /// </summary>
        public void RaiseGridSourceChanged( object e, int userData ) { const int kEventID = 0x1b; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = GridSourceChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs(userData));
                }
              
            }


        public event RcEventHandler SelectedItemChanged;
        public void RaiseSelectedItemChanged( object e, int userData ) { 
            RcEventHandler ev = SelectedItemChanged; 
            if(ev!= null) 
            { 
                
                ev(e, new RcEventArgs(userData));
            }

        }


        public event RcEventHandler ActiveViewChanged;
        public void RaiseActiveViewChanged( object e, int userData ) { 
            RcEventHandler ev = ActiveViewChanged; 
            if(ev!= null) 
            { 
                
                ev(e, new RcEventArgs(userData));
            }

        }


        public event RcEventHandler ActiveSceneChanged;
        public void RaiseActiveSceneChanged( object e, int userData ) { 
            RcEventHandler ev = ActiveSceneChanged; 
            if(ev!= null) 
            { 
                
                ev(e, new RcEventArgs(userData));
            }
              
        }


        public event RcEventHandler ValueChanged;
        public void RaiseValueChanged( object e, int userData ) { const int kEventID = 0x2; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ValueChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs(userData));
                }
              
            }


        public event RcEventHandler LoadCombinationChanged;
        public void RaiseLoadCombinationChanged( object e) { 
            RcEventHandler ev = LoadCombinationChanged; 
            if(ev!= null) 
            { 

                ev(e, new RcEventArgs());
            }
              
        }

        
        public event RcExchangeEventHandler AscToOpenFile;
        /// <summary>
        /// Forwards the caller's exchange args unchanged. The same object reaches every subscriber,
        /// so any changes one subscriber makes to it are seen by the next.
        /// </summary>
        public void RaiseAscToOpenFile(object e, RcEventExchangeArgs userData)
        {
            RcExchangeEventHandler ev = AscToOpenFile; 
            if(ev!= null) 
            { 

                ev(e, userData);
            }
              
        }


        public event RcEventHandler AscToCloseForms;
        /// <summary>
        /// Passes userData through as given. SendNewInstanceMessage and SendExchangeMessage call
        /// this event directly with null args.
        /// </summary>
        public void RaiseAscToCloseForms( object e, RcEventArgs userData) {
            RcEventHandler ev = AscToCloseForms;
            if (ev != null) { 

                ev(e, userData);
            }
              
        }


        public event RcEventHandler ProjectUnitsChanged;
        public void RaiseProjectUnitsChanged( object e) { const int kEventID = 0x4; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectUnitsChanged; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        public event RcEventHandler ProjectSaveToFile;
        public void RaiseProjectSaveToFile( object e) { const int kEventID = 0x5; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = ProjectSaveToFile; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        public event RcEventHandler CalcEvent;
        public void RaiseCalcEvent( object e) { const int kEventID = 0x7; 

                Module1.RaiseKernelEvent(Module1.AppEventManager(), (T_Event_Kernel)kEventID, null);
                RcEventHandler ev = CalcEvent; 
                if(ev!= null) { 
                    ev(e, new RcEventArgs());
                }
              
            }


        /* Cancel event that supports multiprocessing - will stop any in progress cals! */
        public event RcEventHandler PrintCurrentView;

        /// Tells DALDEVAN how its request goes: an error, a refusal while busy, a final answer, or a status text.
        public void SendResponseMessage(bool isError, bool isBusy, bool isFinal, string message, bool statusUpdate)
        {
            // Using new zero-initializes every field, so a flag or character that is not set below
            // stays 0.
            ExchangeResponseStruct response = new ExchangeResponseStruct();
            // Each bool is sent as the integer 1 or 0 for the receiving side.
            response.isError = isError ? 1 : 0;
            response.isBusy = isBusy ? 1 : 0;
            response.isFinal = isFinal ? 1 : 0;
            response.statusUpdate = statusUpdate ? 1 : 0;
            // A null message is sent as empty text. The text is encoded with the platform's
            // default encoding, not UTF-16.
            byte[] text = Encoding.Default.GetBytes(message ?? "");
            // At most 259 bytes are copied. For example, a 300-byte text sends only its first 259
            // bytes, and a 10-byte text sends all 10.
            int length = Math.Min(text.Length, 259);
            for (int i = 0; i < length; i++)
            {
                // In the default unchecked context this cast keeps the bit pattern, so bytes above
                // 127 become negative sbyte values.
                response.message[i] = (sbyte)text[i];
            }
            // Passes the address of a local on the stack. The pointer is valid only for the length
            // of this call, which is why the class is declared unsafe.
            InterProcess.InterProcessMessaging.NotifyDALDEVANCore(&response);
        }

        public event RcEventHandler CancelEvent;
        /// <summary>
        /// Called locally, this raises CancelEvent with fresh args. SendCancelMessage instead
        /// raises it with a null sender and null args.
        /// </summary>
        public void RaiseCancelEvent(object e)
        {

            RcEventHandler ev = CancelEvent;
            if (ev != null)
            {
                ev(e, new RcEventArgs());
            }

        }

        #region Process Interprocess Action Processing ( attach handlers )

        /// <summary>
        /// Chooses a request code from the runtime type of the message. A .rcn path string gives
        /// code 0 with that path, a string array gives code 2 with the whole array, and anything
        /// else gives code 0 with an empty name.
        /// </summary>
        public void SendNewInstanceMessage( object sender, object message)
        {
            //invoked when interprocess message containing file name to open is received
            //or interprocess message is an evaluation request
            if (message.GetType().Equals(typeof(string)) && ((string)message).Length > 5 && ((string)message).EndsWith(".rcn"))
            {
                string file = (string)message;
                //this is a file open request int (0)
                // Let Ascii File Utilities know that a new instance has
                // been found, so they can terminate any forms they have
                // open on the current session.
                RcEventHandler ev = AscToCloseForms;
                // Open forms are closed before the open request goes out, so handlers see that
                // order. The sender is a method-name string and the args are null.
                if (ev != null) { ev("SendNewInstanceMessage", null); }

                // Respond to a request from the last running instance to open a file.
                RcEventExchangeArgs args = new RcEventExchangeArgs(0, file);
                // Subscribers receive code 0 with the file path and a null sender.
                RcExchangeEventHandler ev1 = AscToOpenFile;
                if (ev1 != null) { ev1(null, args); }
            }
            else if (message.GetType().Equals(typeof(string[])))
            {
                string[] args2 = (string[])message;
                RcEventHandler ev2 = AscToCloseForms;
                if (ev2 != null) { ev2("SendNewInstanceMessage", null); }

                // The whole argument array is passed on with code 2. No element is checked here.
                RcEventExchangeArgs args = new RcEventExchangeArgs(2, args2);
                RcExchangeEventHandler ev1 = AscToOpenFile;
                if (ev1 != null) { ev1(null, args); }

            }
            else
            {
                //send garbage and AfterOpenFile can respond with a WindowState to indicate processing is complete
                RcEventExchangeArgs args = new RcEventExchangeArgs(0, "");
                // This branch also catches strings that fail the .rcn test, so such a string is
                // dropped rather than opened.
                RcExchangeEventHandler ev = AscToOpenFile;
                if (ev != null) { ev(null, args); }
            }
        }

        /// <summary>
        /// The content of the message is ignored. Every exchange request becomes close-forms
        /// followed by code 1 with an empty name.
        /// </summary>
        public void SendExchangeMessage(object sender, object message)
        {
            //invoked when interprocess message to evaluation of shape is received
            RcEventHandler ev = AscToCloseForms;
            if (ev != null) { ev("SendExchangeMessage", null); }

            RcEventExchangeArgs args = new RcEventExchangeArgs(1, "");
            RcExchangeEventHandler ev1 = AscToOpenFile;
            if (ev1 != null) { ev1(null, args); }
        }

        /// <summary>
        /// Progress and workspace request actions are halted before CancelEvent fires, so
        /// subscribers run after both stop calls have returned.
        /// </summary>
        public void SendCancelMessage(object sender, object message)
        {
            // the request is stopped; the listener goes on hearing the other processes
            global::ConnectionView.Progressor.StopProgressor();
            WorkSpace.StopRequestActions();

            RcEventHandler ev = CancelEvent;
            if (ev != null) { ev(null, null); }
        }
        #endregion
    #endregion

    #endregion
    }

    #endregion

}
