/*
 * One bucket of a BucketCache, holding what belongs to its bucket key. The bucket is filled once
 * before it is first read, and again only when the update manager finds it stale or after the
 * cache has emptied it; with caching off the cache reads through getDirect instead.
 */
namespace Sollavo.Util.Cache
{
	public abstract class CacheBucket
	{
		#region member variables
		private object m_key;
		private bool m_filled;
		#endregion

		#region constructors
		protected CacheBucket(object bucketKey)
		{
			m_key = bucketKey;
		}
		#endregion

		#region properties
		public object Key
		{
			get
			{
				return m_key;
			}
		}
		#endregion

		#region methods
		internal object get(object key, EternalCacheUpdateManager updateManager)
		{
			if (!m_filled || updateManager.isStale(this))
			{
				fillBucket();
				m_filled = true;
			}
			return getFromBucket(key);
		}

		internal object read(object key)
		{
			return getDirect(key);
		}

		internal void empty()
		{
			emptyBucket();
			m_filled = false;
		}

		protected abstract void fillBucket();

		protected abstract void emptyBucket();

		protected abstract object getFromBucket(object key);

		protected abstract object getDirect(object key);
		#endregion
	}
}
