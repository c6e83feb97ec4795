/*
 * Carries one page annotation: owning document id, page index, a number, title, contents, bounding
 * rectangle, colour and a flag, exposed under the property names of its base type. The short
 * constructor sets only the page, title and contents, leaving bounds null.
 */
namespace Iron.Ocr.Extensions
{using System;
using EvtaLiaware;
using EvtaLiaware.Drawing;

internal class PageAnnotation : sdruhk
{private int number;

private IDocumentId documentId;

private int pageIndex;

private Rectangle bounds;

private Color color;

private string contents;

private string title;

private bool flag;

public PageAnnotation(int pageIndex, string title, string contents)
{
this.xfdfmu = pageIndex;
this.xfdfnc = title;
this.xfdfnb = contents;
}

public PageAnnotation(
IDocumentId documentId, int pageIndex, int number,
string title, string contents,
Rectangle bounds,
Color color,
bool flag)
{
this.xfdfmt = documentId;
this.xfdfmu = pageIndex;
this.xfdfms = number;
this.xfdfnc = title;
this.xfdfnb = contents;
this.xfdfmz = bounds;
this.xfdfna = color;
this.xfdfnd = flag;
}

public int xfdfms
{
get { return this.number; }
set { this.number = value; }
}
public IDocumentId xfdfmt
{
get { return this.documentId; }
set { this.documentId = value; }
}
public int xfdfmu
{
get { return this.pageIndex; }
set { this.pageIndex = value; }
}
public int xfdfmv
{
// The four coordinate properties return -1 while xfdfmz is null. Their setters first create an
// empty Rectangle, so a single coordinate can be set before any bounds exist. Rectangle is a
// reference type here, so a setter also changes the object passed to the constructor.
get { return xfdfmz?.X ?? -1; }
set
{
if (xfdfmz == null)
xfdfmz = new Rectangle();
xfdfmz.X = value;
}
}
public int xfdfmw
{
get { return xfdfmz?.Y ?? -1; }
set
{
if (xfdfmz == null)
xfdfmz = new Rectangle();
xfdfmz.Y = value;
}
}
public int xfdfmx
{
get { return xfdfmz?.Width ?? -1; }
set
{
if (xfdfmz == null)
xfdfmz = new Rectangle();
xfdfmz.Width = value;
}
}
public int xfdfmy
{
get { return xfdfmz?.Height ?? -1; }
set
{
if (xfdfmz == null)
xfdfmz = new Rectangle();
xfdfmz.Height = value;
}
}

public Rectangle xfdfmz
{
get { return this.bounds; }
set { this.bounds = value; }
}
public Color xfdfna
{
get { return this.color; }
set { this.color = value; }
}
public string xfdfnb
{
get { return this.contents; }
set { this.contents = value; }
}
public string xfdfnc
{
get { return this.title; }
set { this.title = value; }
}
public bool xfdfnd
{
get { return this.flag; }
set { this.flag = value; }
}

/// <summary>
/// Nothing in the class assigns these readonly fields, so xfdfmp returns 0 and the other two return
/// null.
/// </summary>
private readonly int reservedNumber;
private readonly string reservedText, reservedLabel;
public int xfdfmp => reservedNumber;
public string xfdfmq => reservedText;
public string xfdfmr => reservedLabel;
}}
