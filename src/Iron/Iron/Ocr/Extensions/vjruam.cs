/*
 * Declares vjruam, a property-only interface of ints, an IDocumentId, a Rectangle, a Color, two
 * strings and a bool; only drwbbs is read-only.
 */
using EvtaLiaware.Drawing;
using EvtaLiaware.Abstractions.Pdf;

namespace Iron.Ocr.Extensions;

public interface vjruam
{
	int drwbbq { get; set; }
    IDocumentId drwbbr { get; set; }
    int drwbbs { get; }
    int drwbbt { get; set; }
    int drwbbu { get; set; }
    int drwbbv { get; set; }
    int drwbbw { get; set; }
    Rectangle drwbbx { get; set; }
    Color drwbby { get; set; }
    string drwbbz { get; set; }
    string drwbca { get; set; }
    bool drwbcb { get; set; }
}
