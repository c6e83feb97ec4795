using System.Collections.Generic;
namespace IronOcr.Extensions{internal sealed class RectangleEqualityComparer :IEqualityComparer<ugsynm>{public bool Equals(ugsynm x,ugsynm y){return ugsynm.monxkc(x,y);}public int GetHashCode(ugsynm obj){return(obj==null?0:1)==0?ugszaq.ydkbom(2):obj.rlkohu();}}}
