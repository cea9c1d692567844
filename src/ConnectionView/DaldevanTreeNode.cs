/*
 * Tree node base with an empty default Title and Editable always true; Dispose runs an empty
 * release step and suppresses finalization.
 */
namespace ConnectionView;

using System;
using System.Windows.Forms;

public class DaldevanTreeNode : TreeNode, IDisposable
{
	public virtual string Title => "";

	public bool Editable => true;

	private void ReleaseResources()
	{
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}
}
