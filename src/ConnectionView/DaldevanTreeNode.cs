#nullable disable
namespace ConnectionView;

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class DaldevanTreeNode : TreeNode, IDisposable
{
	public virtual string Title => "";

	public bool Editable => true;

	private void ReleaseResources()
	{
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
		if (b)
		{
			ReleaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(b: true);
		System.GC.SuppressFinalize(this);
	}
}
