/*
 * Two-valued choice between adding only and adding or updating; AddOnly is 0, so it is the
 * default.
 */
namespace IronOcr.Assets.Extensions {
	internal enum AddOrUpdateAction {
		AddOnly = 0,
		AddOrUpdate = 1
	}
}
