/*
 * Adds an empty sub-title and result title, a stored ShowSubTitle flag, and a ResultBrush that
 * allocates a new blue brush on every read.
 */
namespace ConnectionView;

using System.Drawing;
using System.Windows.Forms;

public class LabeledDaldevanTreeNode : DaldevanTreeNode
{
	private bool _showSubTitle;

	public virtual string SubTitle => "";

	public virtual string ResultTitle => "";

	public virtual Brush ResultBrush => new SolidBrush(Color.Blue);

	public bool ShowSubTitle
	{
		get
		{
			return _showSubTitle;
		}
		set
		{
			_showSubTitle = value;
		}
	}
}
