/*
 * Cache made of buckets: getBucketKey says which bucket a key belongs to, and makeBucket builds
 * that bucket the first time its bucket key is asked for. get reads through the bucket, and clear
 * empties every bucket so the next get fills it again.
 */
using System.Collections.Generic;

namespace Sollavo.Util.Cache
{
	public abstract class BucketCache
	{
		#region member variables
		private CacheConfig m_config;
		private EternalCacheUpdateManager m_updateManager;
		private Dictionary<object, CacheBucket> m_buckets = new Dictionary<object, CacheBucket>();
		#endregion

		#region constructors
		protected BucketCache(CacheConfig config, EternalCacheUpdateManager updateManager)
		{
			m_config = config;
			m_updateManager = updateManager;
		}
		#endregion

		#region methods
		public object get(object key)
		{
			lock (m_buckets)
			{
				object bucketKey = getBucketKey(key);
				CacheBucket bucket;
				if (!m_buckets.TryGetValue(bucketKey, out bucket))
				{
					bucket = makeBucket(bucketKey);
					m_buckets.Add(bucketKey, bucket);
				}
				if (!m_config.CachingEnabled)
				{
					return bucket.read(key);
				}
				return bucket.get(key, m_updateManager);
			}
		}

		public void clear()
		{
			lock (m_buckets)
			{
				foreach (CacheBucket bucket in m_buckets.Values)
				{
					bucket.empty();
				}
			}
		}

		protected abstract object getBucketKey(object key);

		protected abstract CacheBucket makeBucket(object bucketKey);
		#endregion
	}
}
