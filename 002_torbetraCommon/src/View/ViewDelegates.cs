/*
 * Three delegate types share one signature, an object sender plus a status string. Because they
 * are distinct types, an instance of one cannot be assigned to another.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace torbetra.Common.View
{
    public delegate void OnStatusEditorModelDelegate(object sender, string Status);
    public delegate void OnStatusPageGeneratorDelegate(object sender, string Status);
    public delegate void OnStatusPageManagerDelegate(object sender, string Status);

}
