using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace IronOcr.Extensions
{
  internal sealed class AttributeCollection : KeyedCollection<string, bpesdh>
  {
    /// <summary>
    /// Attempts to locate an <see cref="T:IronOcr.Extensions.Attribute" /> with the given name in
    /// this <see cref="!:IAttributeCollection" />
    /// </summary>
    public bpesdh Find(string name)
    {
      if (Dictionary == null)
        return (bpesdh) null;
      bpesdh item;
      return !Dictionary.TryGetValue(name, out item) ? (bpesdh) null : item;
    }

    /// <inheritdoc />
    /// <summary>
    /// <see cref="M:System.Collections.ObjectModel.KeyedCollection`2.GetKeyForItem(`1)" />
    /// </summary>
    protected override string GetKeyForItem(bpesdh item)
    {
      return item.Name;
    }
  }
}
