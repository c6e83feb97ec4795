/*
 * Data holder with sixteen public string fields and one integer and no behavior. Number starts
 * from iodiil.agynah(0), and the strings stay null until assigned.
 */
namespace IronOcr.Extensions
{
  internal sealed class EnvironmentReport
  {
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;
    public string Value5;
    public string Value6;
    public string Value7;
    public string Value8;
    public string Value9;
    public string Value10;
    public string Value11;
    public string Value12;
    public string Value13;
    public string Value14;
    public string Value15;
    public string Value16;
    public int Number = iodiil.agynah(0);
  }
}
