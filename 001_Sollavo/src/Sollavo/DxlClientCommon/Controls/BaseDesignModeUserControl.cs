/*
 * UserControl base that tells, already in a constructor, whether the control is being built by a
 * designer, so that runtime-only set-up can be skipped there.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sollavo.DxlClientCommon.Controls
{
	public class BaseDesignModeUserControl : UserControl
	{
		#region properties
		/// <summary>
		/// DesignMode is only set once the control is sited, after the constructor has run, while
		/// the licence manager's usage mode is already Designtime while a designer builds it.
		/// </summary>
		protected bool IsDesignMode
		{
			get
			{
				return LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode;
			}
		}
		#endregion
	}
}
