/*
 * Collects characters passed to ykdiqc into a text buffer, then in ykdiqd routes that text by the
 * current element name. If the owner's lbgelf returns an object, one of three setters receives the
 * text. Otherwise the name and text are wrapped in an iodggm, then an iodgkz with the node from
 * lbgell, and passed to that node's ritapt().rbpwam.
 */
using System;
using IronOcr.Internal; namespace IronOcr.Extensions {
internal sealed class iodgjr : iodgjn { private string
elementName = string .Empty; private string text = string .Empty; public
iodgjr () : base (null ) { }public iodgjr (iodgje owner, string name) :
base (owner) { ykdiqi (); elementName = name; } public override bool ykdiqb()
{ return iodiil .agynah (0) != 0; } public override bool ykdiqc(int
character) { text += ((char )character).ToString (); return iodiil.agynah (0)
!= 0; } public override bool ykdiqd() { iodggm value; iodgkz
change; int length = text.Length; int minimum = iodiil.agynah (1); if
(length > minimum) { iodgfi target = ibloqu.lbgelf(); if (target != null) { if
(elementName.Equals (iodiio.agynar ("", 59478))) {
// Each name key selects one setter, and a name matching none leaves the text unused.
target.djbyer (text); } if (elementName.Equals (iodiio.agynar ("", 57479)))
{ target.djbyez (text); } if (elementName.Equals
(iodiio.agynar ("", 58563))) { target.djbyey (text); } }
else { iodgkv node = ibloqu.lbgell(); if (node != null)
 { if (elementName.Equals (iodiio.agynar ("", 59478))) { value = new iodggm
(elementName, text); change = new iodgkz (node, value); node.ritapt
().rbpwam (change); } if
(elementName.Equals (iodiio.agynar ("", 57479))) { value = new iodggm
(elementName, text); change = new iodgkz (node, value);
node.ritapt ().rbpwam (change); } if (elementName.Equals
(iodiio.agynar ("", 58563))) { value = new iodggm (elementName,
text); change = new iodgkz (node, value);
// The buffer is cleared only when its length exceeded the limit from agynah(1), so shorter text
// stays and later characters append to it.
node.ritapt ().rbpwam (change); } } } ykdiqi (); } return iodiil.agynah (0) != 0; }
/// <summary>
/// This takes the name from the element but keeps any buffered text.
/// </summary>
public override bool ykdiqe(iodgjy element) { elementName = element.lbqpfw; return
iodiil.agynah (0) != 0; } public override bool ykdiqf() { return
iodiil.agynah (0) != 0; } public override bool ykdiqg() { return
iodiil.agynah (0) != 0; } public void grnlsk(string name) { elementName =
name; } public override void ykdiqh(iodgje owner) { ibloqu = owner; ykdiqi
(); }public override void ykdiqi() { text = string .Empty; } } }
