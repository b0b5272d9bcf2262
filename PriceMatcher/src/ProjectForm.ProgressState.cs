/*
 * Holds static progress state shared by every ProjectForm instance: a lock object, a three-state
 * flag and a description.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using PriceMatcher.Core;

namespace PriceMatcher
{
	public partial class ProjectForm : RibbonRestorableFormEx
	{
		private static readonly object _registryLocker = new object();
		/// <summary>
		/// Starts at Yes, not No, before anything updates it.
		/// </summary>
		private static ThreeState _projectInProgress = ThreeState.Yes;
		private static string _projectProgressDescription = string.Empty;
	}
}
