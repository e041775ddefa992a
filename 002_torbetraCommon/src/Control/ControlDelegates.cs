/*
 * Two delegate types, each passing an object sender and a status string to subscribers.
 */
namespace torbetra.Common.Control
{
    public delegate void OnStatusGridAddedRowDelegate(object sender, string Status);

    public delegate void OnStatusMetaGridDelegate(object sender, string Status);

}
