/*
 * Callback that produces the object for a key; DelegateCacheBucket calls it to fill its bucket or,
 * with caching off, on every read.
 */
namespace Sollavo.Util.Cache
{
	public delegate object FillBucket(object key);
}
