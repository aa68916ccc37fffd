/*
 * Each distinct key gets its own bucket, since getBucketKey returns the key unchanged, and
 * makeBucket gives each new bucket the callback passed to the constructor.
 */
namespace Sollavo.Util.Cache
{
	public class DelegateBucketCache : BucketCache
	{
		private FillBucket m_fillBucketDelegate;

		public DelegateBucketCache(CacheConfig config, FillBucket fillBucketDelegate)
			: base(config, new EternalCacheUpdateManager())
		{
			m_fillBucketDelegate = fillBucketDelegate;
		}

		protected override object getBucketKey(object key)
		{
			return key;
		}

		protected override CacheBucket makeBucket(object bucketKey)
		{
			return new DelegateCacheBucket(bucketKey, m_fillBucketDelegate);
		}
	}
}
