/*
 * Turns OCR word results into ordered line segments, splits those segments into table cells and
 * free-standing text regions, and prepares per-page word and character boxes for a searchable PDF.
 * BuildLines cuts flat word, box and line-position lists into lines and orders each line by the
 * mode held in wyjveq, while JoinLines joins segment text with CRLF. BuildTables consumes the
 * segments of a combue: each segment that intersects a table cell is removed from its isdxjw list,
 * and whatever is left becomes a NoOutlineRegion. BuildSearchablePages stores its result in
 * wyjves, and the static helpers group rectangles nested inside larger ones and compute bounding
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Drawing;
using CellInfo = IronOcr.Extension.AdvancedScan.CellInfo;
using NoOutlineRegion = IronOcr.Extension.AdvancedScan.NoOutlineRegion;
using TableInfo = IronOcr.Extension.AdvancedScan.TableInfo;
using SpRect = IronOcr.OcrInternalsClient.SpRect;

namespace Iron.Ocr.Extensions { internal partial class tetisy {
 private List<combud >BuildLines (List<string > words,List<int> boxes,
List<float> linePositions) {const int BoxStride= 8;var rects=new List<Rectangle >();
var lines =new List<combud >();
// Each word owns eight values in boxes and one entry in linePositions, both read at the word's
// index; only values 0, 1, 4 and 6 of each group of eight build its rectangle.
for (var i =0;i <boxes .Count ;i +=BoxStride){var rect =new Rectangle (boxes [i ],
boxes [i +1],boxes [i +4],boxes [i +6],MeasurementUnits.Pixels);rects .Add (rect );}var expectedLineY =1;
var currentLine =new List<combud >();for (var j =0;j <linePositions .Count ;j ++){
// A word already on the current line with the same rectangle and text is dropped, and in table
// mode words shorter than 8 characters are left out; neither check applies to the word that opens
// a new line.
var lineY =(int )Math .Floor (linePositions [j ]);if (expectedLineY ==lineY +1){var temporary =currentLine .Where (m=>m.srlqbr 
==rects [j ]&&m.srlqbo ==words [j ]).ToList ();if (temporary .Count <=0){var line =
new combud (words [j ],rects [j ],linePositions [j ]-
lineY ,expectedLineY );if (!(wyjveq ==combuf.Table
&&words [j ].Length <8)){currentLine .Add (line );}}}else {if (wyjveq 
==combuf.Paragraph){lines .AddRange (SortParagraphLine (currentLine ));}else {lines .
AddRange (SortTableLine (currentLine ));}
// The word that breaks the line starts the next one, and the fractional part of its position is
// handed to combud along with the line counter.
currentLine .Clear ();expectedLineY ++;var line =new combud (words [j ],
rects [j ],linePositions [j ]-lineY ,expectedLineY );currentLine .Add (line );}}
// Flushes the last line, which the loop never closes because only a later word triggers a flush.
if (currentLine .Count >0){if (wyjveq ==combuf.Paragraph){lines .AddRange (SortParagraphLine (
currentLine ));}else {lines .AddRange (SortTableLine (currentLine ));}
// Table lines sort by srlqbq then srlqbp; paragraph lines sort the other way round and are grouped
// by srlqbp, and the ordered grouping keeps the same order as the plain sort.
currentLine .Clear ();}return lines ;}private List<combud >SortTableLine (List<
combud >segments) {return segments .OrderBy (seg=>seg .srlqbq ).ThenBy (seg=>seg .
srlqbp ).ToList ();}private List<combud >SortParagraphLine (List<combud >segments) {return segments .OrderBy (
seg=>seg .srlqbp ).ThenBy (seg=>seg .srlqbq ).GroupBy (seg=>seg .srlqbp )
.OrderBy (group=>group .Key ).SelectMany (group=>group .ToList ()).ToList ();}private combue 
JoinLines (List<combud >segments){var text ="";foreach (var line in segments ){
// The separator test compares against the last segment, so with segments a and b the text is a,
// CRLF, b, with no trailing break.
text +=line .srlqbo ;if (line !=segments .Last ()){text +="\r\n";}}
return new combue (text ,segments );}private void BuildTables (List<tetisz >tables,
combue paragraph,out List<TableInfo> tableInfos,out List<NoOutlineRegion >regions) {
var cells =new List<CellInfo >();var averageScores=new List<float >();
tableInfos =new List<TableInfo>();regions =new List<NoOutlineRegion >();foreach (
var table in tables ){foreach (var cellRect in
table .dqqvxn ){
// ToList never yields null, so an empty cell still gets a CellInfo with empty text; its average
// divides 0 by 0 as float and comes out NaN rather than throwing.
var segments=paragraph .isdxjw .Where (seg=>seg.srlqbr .IntersectsWith (
cellRect )).ToList ();if (segments !=null)
{float scoreSum=0;var cellText ="";int segmentCount=0;foreach (var segment in segments){var
index=paragraph .isdxjw .IndexOf (segment );scoreSum +=paragraph .isdxjw [index ].
srlqbq ;cellText +=paragraph .isdxjw [index ].srlqbo ;if (segment !=segments .Last ()){
// Removing each claimed segment from isdxjw means a segment that overlaps two cells goes only to
// the first, and it is kept out of the regions built at the end.
cellText +="\r\n";}segmentCount ++;paragraph .isdxjw .RemoveAt (index );}
var cell =new CellInfo (cellRect ,cellText );cells .Add (cell );
averageScores .Add (scoreSum /segmentCount );}}var temp =cells .OrderBy (info=>info .
Row ).ThenBy (info=>info .srlqbp ).GroupBy (info=>info .Row ).OrderBy (
row=>row .Key ).SelectMany (row=>row .ToList ()).ToList ();
// Cells are ordered by Row, then by srlqbp within a row; a copy is passed because cells is cleared
// right after for the next table.
var tab =new TableInfo (new List<CellInfo >(temp ),table .dqqvxo ,table .dqqvxq );
// Segments not claimed by any cell become NoOutlineRegion entries in their remaining order.
tableInfos .Add (tab );cells .Clear ();}for (int i =0;i <paragraph .
isdxjw .Count ;i ++){var region =new NoOutlineRegion (paragraph .isdxjw [i ].srlqbp ,
paragraph .isdxjw [i ].srlqbo ,paragraph .isdxjw [i ].srlqbr );regions .Add (region );}}private List<SpRect >ToSpRects (List<
combud >segments) {return segments .Select (seg=>seg.ygffgg ).ToList ();}
/// <summary>
/// Values come in groups of 14, and only entries 0, 1, 4 and 6 of each group build the rectangle.
/// </summary>
private static List<Rectangle >ParseRects (int [ ]values){var list =new List<Rectangle>(
values .Length /14);for (int i =0;i <values .Length ;i +=14){list .Add (new Rectangle (
values [i ],values [i +1],values [i +4],values [i +6],MeasurementUnits.Pixels
));}return list ;}private void BuildSearchablePages (List<AnyBitmap >images,List<combud >segments,
List<SpRect >pageRects =null){wyjves =new List<tetisf >();
// With no segments, wyjves is left empty and the internal client is not called.
var spRects =ToSpRects (segments );if (spRects .Count ==0){return;}IronOcr.OcrInternalsClient.Instance .GetWordAndCharRectsForSearchablePdf (
images ,spRects ,pageRects ,out var outputWordBoxes ,out var outputCharBoxes ,
out var outputWordLengthCounts ,out var outputCharRectCounts ,
out var outputCharHeights );var pageMax =spRects .Max (seg=>seg.SpPageIndex )+1;var wordCxnIndex =
0;var charCxnIndex =0;var charAllIndex =0;var wordBoxes =ParseRects (outputWordBoxes );
var charBoxes =ParseRects (outputCharBoxes );for (int pageIndex =0;pageIndex 
<pageMax ;pageIndex ++){var pageData =new tetisf ();
// Page counts come from SpPageIndex, so a page with no words still gets an empty tetisf.
// charAllIndex counts the words of earlier pages and selects each page's slice of the per-word
// length, count and height arrays.
var wordCountPerPage =spRects .Count (seg=>seg.SpPageIndex ==pageIndex );var wordLengths =
new List<int>(outputWordLengthCounts .Skip (charAllIndex ).Take (wordCountPerPage
));var charCounts =new List<int>(outputCharRectCounts .Skip (charAllIndex ).Take (
wordCountPerPage ));pageData .cpyhmu =spRects .Where (seg=>seg.SpPageIndex ==
pageIndex ).Select (seg=>seg.dqqvxm ).ToList ();
pageData .cpyhmv =segments .Where (seg=>seg.ygffgg .SpPageIndex ==pageIndex ).Select (seg=>seg
.srlqbo ).ToList ();
pageData .cpyhmw =segments .Where (seg=>seg.ygffgg .SpPageIndex ==pageIndex ).Select (seg=>seg
.srlqbq ).ToList ();
pageData .cpyhmz =new List<int>(outputCharHeights .Skip (charAllIndex
).Take (wordCountPerPage ));
// wordCxnIndex and charCxnIndex run across all pages: with lengths 2 and 1, the first word takes
// boxes 0 and 1, the next takes box 2, and the following page starts at box 3.
for (int j =0;j <wordLengths .Count ;j ++){var words =wordBoxes .
GetRange (wordCxnIndex ,wordLengths [j ]);wordCxnIndex +=wordLengths [j ];
pageData .cpyhmx .Add (words );}for (int k =0;k <charCounts .Count ;k ++){
var charss =charBoxes .GetRange (charCxnIndex ,charCounts [k ]);charCxnIndex +=charCounts [
k ];pageData .cpyhmy .Add (charss );}charAllIndex +=wordCountPerPage ;
// Needs a non-empty list, since the last element is read up front.
wyjves .Add (pageData );}}private static List<List<Rectangle >>GroupNestedRects (
List<Rectangle >rects){var listrect =new List<List<Rectangle >>();
// A group is stored only when the inner scan reaches the original last rectangle with something
// already contained; the containing rectangle is left out of the group and dropped from the
// remaining list.
var rectanglesList =new List<Rectangle >(rects );var lastElementInRectangle =
rectanglesList [rectanglesList .Count ()-1];foreach (var rect in rects ){var contained=new List<
Rectangle >();foreach (var r in rectanglesList .ToList ()){var curRect =
rect;var otherRect =r;var area1 =curRect .Width *curRect .Height ;
// Containment counts shared edges, and the area must be strictly larger, so a rectangle never
// contains itself.
var area2 =otherRect .Width *otherRect .Height ;var areaCheck =area1 >
area2 ;var pos =curRect .Left <=otherRect .Left &&curRect 
.Top <=otherRect .Top&&curRect .Right >=otherRect .Right &&
curRect .Bottom >=otherRect .Bottom ;if (areaCheck && pos ){
// With A at (0,0,100,100) holding B and C, and C last in the list, A takes B, then C, and on
// reaching C stores [B, C], so all three leave the remaining list.
contained .Add (otherRect );rectanglesList .Remove (otherRect );
if (otherRect ==lastElementInRectangle && contained .Count ()>0){
listrect .Add (contained );rectanglesList .Remove (curRect );}}else {
if (contained .Count ()>0 && otherRect ==lastElementInRectangle ){listrect 
.Add (contained );rectanglesList .Remove (curRect );break ;}}}}var Tablelists =
new List<List<Rectangle>>();foreach (var group in listrect ){var listSet =RemoveContainedRects (
group );Tablelists .Add (listSet );}return Tablelists ;}private static 
List<Rectangle >RemoveContainedRects (List<Rectangle >rects){var clears =new List<
Rectangle >(rects );foreach (var list in rects ){var currentRect =list;


// Each rectangle is checked against the still-kept rectangles it intersects; the other is dropped
// only when gsuwws returns that very instance and the current rectangle has strictly larger area.
foreach (var sameRect in clears .ToList ().Where (seg=>seg.IntersectsWith (
currentRect ))){
var intersection=gsuwws (currentRect ,sameRect );var sameArea =currentRect .Width *currentRect .Height ;
var cmpArea =sameRect .Width *sameRect .Height ;if (ReferenceEquals (intersection ,sameRect )
&&sameArea >cmpArea ){clears .Remove (sameRect );}}}return clears ;}private static
 Rectangle GetBoundingRect (List<Rectangle >rects){var Left =rects .OrderBy (seg=>seg.Left 
).First ().Left ;var Top =rects .OrderBy (seg=>seg.Top ).First ().Top ;
// Takes the smallest Left and Top and the largest Right and Bottom; lefts 0 and 5 with rights 10
// and 15 give Left 0 and width 15. An empty list throws at First.
var Right =rects .OrderBy (seg=>seg.Right ).Last ().Right ;
var Bottom =rects .OrderBy (seg=>seg.Bottom ).Last ().Bottom ;int width =Right 
-
Left ;int height =Bottom -
Top ;return new Rectangle (Left ,Top ,width ,height ,MeasurementUnits.Pixels 
);}}}
