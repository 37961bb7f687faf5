// Stands in for Opf3's Chili.Opf3.Concurrency.Md5.Md5ConcurrencyManager. Its job is checking, on
// save, that a row was not changed since it was loaded; AltaNex only loads, so it has nothing to do.
namespace Chili.Opf3.Concurrency.Md5 {
	public sealed class Md5ConcurrencyManager {
	}
}
