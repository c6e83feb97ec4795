/*
 * Event-handler shape that takes a sender and a tlpzoj argument.
 */
namespace IronOcr.Assets.Extensions {
	internal delegate void ProgressHandler(object sender, tlpzoj e);
}
