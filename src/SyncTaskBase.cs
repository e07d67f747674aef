/*
 * Contract MigrationRunner implements: hosting in a control, status text, cancellation.
 */
using System.Windows.Forms;

internal interface SyncTaskBase
{
	bool ShowIn(Control parent);

	void SetStatusText(string value);

	void SetCancelled(bool value);
}
