using System;

namespace IronOcr.Extensions
{
  /// <summary>
  /// Lookups of fixed texts that belong to attribute kinds and template keys.
  /// </summary>
  internal static class GuidAttributeHelper
  {
    /// <summary>
    /// Returns the prefix of <see cref="T:IronOcr.Extensions.Attribute" />s from the given <see cref="T:IronOcr.Extensions.ArmsXamlAttribute" />.
    /// </summary>
    public static string GetPrefix(bpesfx kind)
    {
      switch (kind)
      {
        case bpesfx.armsij:
          return bpespg.pyapmn(bpeuss.vskuhw("", 63115), bpeusp.vskuhm(323));
        case bpesfx.armsik:
          return bpespg.pyapmn(bpeuss.vskuhw("", 59408), bpeusp.vskuhm(1260));
        case bpesfx.armsil:
          return bpespg.pyapmn(bpeuss.vskuhw("", 61331), bpeusp.vskuhm(1261));
        case bpesfx.armsim:
          return bpespg.pyapmn(bpeuss.vskuhw("", 59640), bpeusp.vskuhm(1262));
        case bpesfx.armsio:
          return bpespg.pyapmn(bpeuss.vskuhw("", 59929), bpeusp.vskuhm(1263));
        case bpesfx.armsin:
          return bpespg.pyapmn(bpeuss.vskuhw("", 62389), bpeusp.vskuhm(1264));
        case bpesfx.armsiq:
          return bpespg.pyapmn(bpeuss.vskuhw("", 60548), bpeusp.vskuhm(1265));
        case bpesfx.armsir:
          return bpespg.pyapmn(bpeuss.vskuhw("", 63687), bpeusp.vskuhm(1082));
        case bpesfx.armsis:
          return bpespg.pyapmn(bpeuss.vskuhw("", 58856), bpeusp.vskuhm(928));
        case bpesfx.armsit:
          return bpespg.pyapmn(bpeuss.vskuhw("", 62542), bpeusp.vskuhm(1266));
        case bpesfx.armsiu:
          return bpespg.pyapmn(bpeuss.vskuhw("", 57849), bpeusp.vskuhm(1267));
        case bpesfx.armsiv:
          return bpespg.pyapmn(bpeuss.vskuhw("", 63730), bpeusp.vskuhm(1268));
        case bpesfx.armsip:
          return bpespg.pyapmn(bpeuss.vskuhw("", 62821), bpeusp.vskuhm(1269));
        case bpesfx.armsiw:
          return bpespg.pyapmn(bpeuss.vskuhw("", 58169), bpeusp.vskuhm(1270));
        case bpesfx.armsix:
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Formats the template that belongs to the given key with the given arguments.
    /// Returns an empty string for a key without a template.
    /// </summary>
    public static string FormatTemplate(string key, params object[] args)
    {
      string template = null;
      if (key != null)
      {
        if (key == bpespg.pyapmn(bpeuss.vskuhw("", 59710), bpeusp.vskuhm(1271)))
          template = bpespg.pyapmn(bpeuss.vskuhw("", 61416), bpeusp.vskuhm(1273));
        else if (key == bpespg.pyapmn(bpeuss.vskuhw("", 62264), bpeusp.vskuhm(1272)))
          template = bpespg.pyapmn(bpeuss.vskuhw("", 61636), bpeusp.vskuhm(352));
      }
      if (template == null)
        return string.Empty;
      return string.Format(template, args);
    }
  }
}
