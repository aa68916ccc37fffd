/*
 * Update manager under which a filled bucket never goes stale, so it is filled again only after
 * the cache is cleared.
 */
namespace Sollavo.Util.Cache
{
	public class EternalCacheUpdateManager
	{
		#region methods
		public bool isStale(CacheBucket bucket)
		{
			return false;
		}
		#endregion
	}
}
