/*
 * Builds DataGrid template columns that pick a text, check box or combo box control for each cell
 * from the runtime type of the bound value, and supplies Revit helpers used alongside those
 * settings grids. Colour helpers format System.Drawing colours channel by channel and rebuild
 * colours from hue, saturation and lightness, which Lighten and Darken reuse by scaling lightness
 * only. Electrical system helpers decide whether a circuit needs a ground by reading per-category
 * flags from its wire type, and wire type helpers read and write those flags and a tag material
 * name through shared parameter objects. A monitoring element is matched to an element in a linked
 * model by category and shifted bounding box. Conductor size tables are deserialized once from an
 * embedded resource into a static list when that list type is first used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using zalrator.Revit.ExtensibleStorage.Utils;
using zalrator.WireInConduit.Revit.Core.SharedSetting.Parameters;
using ManifestResources;
using Resources;
using Binding = System.Windows.Data.Binding;
using Path = System.IO.Path;
using Setter = System.Windows.Setter;
using TextAlignment = System.Windows.TextAlignment;
using Thickness = System.Windows.Thickness;
namespace zalrator.WireInConduit.Revit.Models.Custom.Utilities
{
  /// <summary>
  /// Holds no state beyond the four type arrays below, so every call returns freshly built columns
  /// and templates that can be added to any grid.
  /// </summary>
  public class DataGridUtilities
  {
    /// <summary>
    /// Scalars are shown as text and edited in a text box; typeof(object) matches only a value
    /// whose runtime type is exactly object, because a trigger compares Type objects for equality.
    /// </summary>
    private Type[] valueTypes = new Type[4]
    {
      typeof (int),
      typeof (double),
      typeof (string),
      typeof (object)
    };
    /// <summary>
    /// Values of these list types are shown as text and edited with the plain combo box from
    /// NewComboBoxTemplate; other list element types match no trigger and fall back to the default
    /// text template.
    /// </summary>
    private Type[] listTypes = new Type[3]
    {
      typeof (List<int>),
      typeof (List<double>),
      typeof (List<string>)
    };
    /// <summary>
    /// Matched values are shown and edited through the member named by StringTable.GetString287
    /// rather than through the value itself.
    /// </summary>
    private Type[] objectListTypes = new Type[1]
    {
      typeof (List<object>)
    };
    /// <summary>
    /// bool values get a check box that is read-only in the display template and clickable in the
    /// editing template.
    /// </summary>
    private Type[] boolTypes = new Type[1]
    {
      typeof (bool)
    };

    /// <summary>
    /// Passes the StringTable.GetString9 value as the member name, which NewTextBlockTemplate
    /// treats as no member, so the display text binds path itself while the editing combo box still
    /// receives it as its display member path.
    /// </summary>
    public DataGridTemplateColumn NewColumnComboBoxNoName(string path)
    {
      return this.NewColumnComboBox(path, StringTable.GetString9());
    }

    /// <summary>
    /// Builds a column that shows the item's name member as text and swaps to a name-matching combo
    /// box while editing; clipboard copy and sorting both use the same combined member path, so
    /// copied text and sort order follow the displayed member.
    /// </summary>
    public DataGridTemplateColumn NewColumnComboBox(string path, string name = "Name")
    {
      DataGridTemplateColumn templateColumn = new DataGridTemplateColumn();
      string memberPath = path + StringTable.GetString4() + name;
      // Only the clipboard and sort paths use this trimmed form; the cell templates below receive
      // path and name separately and combine them themselves.
      memberPath = memberPath.Trim('.');
      templateColumn.CellTemplate = this.NewTextBlockTemplate(path, name);
      templateColumn.CellEditingTemplate = this.NewComboBoxNameTemplate(path, name);
      templateColumn.ClipboardContentBinding = new Binding(memberPath);
      templateColumn.SortMemberPath = memberPath;
      // Cell text is left aligned while the header is centred through both content alignment and
      // TextAlignment, the same styling NewColumnValue applies.
      templateColumn.CellStyle = new System.Windows.Style(typeof (DataGridCell));
      templateColumn.CellStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
      templateColumn.HeaderStyle = new System.Windows.Style(typeof (DataGridColumnHeader));
      templateColumn.HeaderStyle.Setters.Add(new Setter(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Center));
      templateColumn.HeaderStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));
      return templateColumn;
    }

    /// <summary>
    /// Builds one column that suits any supported value type: both the cell and editing templates
    /// host a ContentControl whose style swaps its ContentTemplate through one DataTrigger per
    /// listed type. When no trigger matches, such as for a null value or an unlisted type, the
    /// style's default setter with a text block bound to path applies.
    /// </summary>
    public DataGridTemplateColumn NewColumnValue(string path)
    {
      DataGridTemplateColumn templateColumn = new DataGridTemplateColumn();
      templateColumn.ClipboardContentBinding = new Binding(path);
      System.Windows.Style displayStyle = new System.Windows.Style();
      displayStyle.TargetType = typeof (ContentControl);
      FrameworkElementFactory displayFactory = new FrameworkElementFactory(typeof (ContentControl));
      // An empty Binding passes the row item itself as content, so the chosen template's bindings
      // resolve against the row, not against the cell value.
      displayFactory.SetBinding(ContentControl.ContentProperty, new Binding());
      displayFactory.SetValue(FrameworkElement.StyleProperty, displayStyle);
      DataTemplate displayTemplate = new DataTemplate();
      displayTemplate.VisualTree = displayFactory;
      templateColumn.CellTemplate = displayTemplate;
      displayStyle.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, this.NewTextBlockTemplate(path, StringTable.GetString9())));
      // Scalar and list display bind path, and object-list display binds the name under path.
      foreach (Type type in this.valueTypes)
        displayStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewTextBlockTemplate(path, StringTable.GetString9())));
      foreach (Type type in this.listTypes)
        displayStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewTextBlockTemplate(path, StringTable.GetString9())));
      foreach (Type type in this.objectListTypes)
        displayStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewTextBlockTemplate(path, StringTable.GetString287())));
      foreach (Type type in this.boolTypes)
        displayStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewCheckBoxTemplate(path, true)));
      // The editing template repeats the same ContentControl pattern with a second style, so the
      // control used while editing can differ from the one used for display of the same type.
      System.Windows.Style editingStyle = new System.Windows.Style();
      editingStyle.TargetType = typeof (ContentControl);
      FrameworkElementFactory editingFactory = new FrameworkElementFactory(typeof (ContentControl));
      editingFactory.SetBinding(ContentControl.ContentProperty, new Binding());
      editingFactory.SetValue(FrameworkElement.StyleProperty, editingStyle);
      DataTemplate editingTemplate = new DataTemplate();
      editingTemplate.VisualTree = editingFactory;
      templateColumn.CellEditingTemplate = editingTemplate;
      editingStyle.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, this.NewTextBlockTemplate(path, StringTable.GetString9())));
      // Each type group maps to its editor: text box for scalars, plain combo box for typed lists,
      // name combo box for object lists and a clickable check box for bool.
      foreach (Type type in this.valueTypes)
        editingStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewTextBoxTemplate(path)));
      foreach (Type type in this.listTypes)
        editingStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewComboBoxTemplate(path)));
      foreach (Type type in this.objectListTypes)
        editingStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewComboBoxNameTemplate(path, StringTable.GetString287())));
      foreach (Type type in this.boolTypes)
        editingStyle.Triggers.Add(this.NewDataTrigger(path, type, this.NewCheckBoxTemplate(path, false)));
      templateColumn.CellStyle = new System.Windows.Style(typeof (DataGridCell));
      templateColumn.CellStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
      templateColumn.HeaderStyle = new System.Windows.Style(typeof (DataGridColumnHeader));
      templateColumn.HeaderStyle.Setters.Add(new Setter(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Center));
      templateColumn.HeaderStyle.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));
      return templateColumn;
    }

    /// <summary>
    /// The trigger fires only when the value read through path plus the StringTable.GetString291
    /// suffix equals the given Type object; its setter then replaces the ContentControl's
    /// ContentTemplate with template. Each type appears in just one array, so at most one trigger
    /// of a style matches at a time.
    /// </summary>
    private DataTrigger NewDataTrigger(string path, Type type, DataTemplate template)
    {
      DataTrigger dataTrigger = new DataTrigger();
      dataTrigger.Binding = new Binding(path + StringTable.GetString291());
      dataTrigger.Value = type;
      dataTrigger.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, template));
      return dataTrigger;
    }

    private DataTemplate NewTextBlockTemplate(string path, string name = "")
    {
      // When name equals the StringTable.GetString9 value the text block binds path unchanged;
      // otherwise it binds path, the GetString4 separator and name joined together.
      if (name != StringTable.GetString9())
        path = path + StringTable.GetString4() + name;
      FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof (TextBlock));
      elementFactory.SetBinding(TextBlock.TextProperty, new Binding(path));
      elementFactory.SetValue(System.Windows.Controls.Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
      elementFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
      // The left padding of 4 keeps text off the cell border, and vertical centring keeps it level
      // with the editors that replace it.
      elementFactory.SetValue(TextBlock.PaddingProperty, new Thickness(4.0, 0.0, 0.0, 0.0));
      return new DataTemplate()
      {
        VisualTree = elementFactory
      };
    }

    /// <summary>
    /// TextBox.Text binds two-way by default and updates its source when focus leaves, so a typed
    /// value reaches path only after the editor loses focus.
    /// </summary>
    private DataTemplate NewTextBoxTemplate(string path)
    {
      FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof (TextBox));
      elementFactory.SetBinding(TextBox.TextProperty, new Binding(path));
      elementFactory.SetValue(System.Windows.Controls.Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
      this.SetFocusedSelf(elementFactory);
      return new DataTemplate()
      {
        VisualTree = elementFactory
      };
    }

    /// <summary>
    /// With readOnly true, hit testing and focus are turned off so the box shows state but cannot
    /// be toggled; with false it becomes the focused element for editing. IsChecked binds two-way
    /// by default, so a toggle while editing writes to path.
    /// </summary>
    private DataTemplate NewCheckBoxTemplate(string path, bool readOnly = false)
    {
      FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof (CheckBox));
      elementFactory.SetBinding(ToggleButton.IsCheckedProperty, new Binding(path));
      if (readOnly)
      {
        elementFactory.SetValue(UIElement.IsHitTestVisibleProperty, false);
        elementFactory.SetValue(UIElement.FocusableProperty, false);
      }
      else
        this.SetFocusedSelf(elementFactory);
      elementFactory.SetValue(System.Windows.Controls.Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
      elementFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
      return new DataTemplate()
      {
        VisualTree = elementFactory
      };
    }

    /// <summary>
    /// Binds the selection to path and the choices to path plus the StringTable.GetString286
    /// suffix; no display member is set, so items show their default ToString text.
    /// </summary>
    private DataTemplate NewComboBoxTemplate(string path)
    {
      FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof (ComboBox));
      elementFactory.SetBinding(Selector.SelectedItemProperty, new Binding(path));
      elementFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(path + StringTable.GetString286()));
      this.SetFocusedSelf(elementFactory);
      elementFactory.SetValue(System.Windows.Controls.Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
      elementFactory.SetValue(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Left);
      return new DataTemplate()
      {
        VisualTree = elementFactory
      };
    }

    /// <summary>
    /// Combo box that lists the items at path plus the GetString286 suffix, shows each item's name
    /// member and keeps the selected item in path.
    /// </summary>
    private DataTemplate NewComboBoxNameTemplate(string path, string name = "Name")
    {
      Binding selectedItemBinding = new Binding(path);
      // PropertyChanged writes the chosen item back as soon as the selection changes rather than
      // waiting for the editor to lose focus.
      selectedItemBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      Binding itemsSourceBinding = new Binding(path + StringTable.GetString286());
      Binding selectedValueBinding = new Binding(path + StringTable.GetString4() + name);
      // SelectedValue is one way, reading path's name member so the box can select the list item
      // whose name matches even when the held object is a different instance; it never writes a
      // name back to the source.
      selectedValueBinding.Mode = BindingMode.OneWay;
      FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof (ComboBox));
      elementFactory.SetBinding(Selector.SelectedItemProperty, selectedItemBinding);
      elementFactory.SetBinding(ItemsControl.ItemsSourceProperty, itemsSourceBinding);
      elementFactory.SetBinding(Selector.SelectedValueProperty, selectedValueBinding);
      // DisplayMemberPath and SelectedValuePath both use name, so the text shown and the value
      // used for matching come from the same member.
      elementFactory.SetValue(ItemsControl.DisplayMemberPathProperty, name);
      elementFactory.SetValue(Selector.SelectedValuePathProperty, name);
      this.SetFocusedSelf(elementFactory);
      elementFactory.SetValue(System.Windows.Controls.Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center);
      elementFactory.SetValue(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Left);
      return new DataTemplate()
      {
        VisualTree = elementFactory
      };
    }

    /// <summary>
    /// In a FrameworkElementFactory, SetValue with a Binding acts like SetBinding, so
    /// FocusedElement resolves to the generated control itself and the control becomes the focused
    /// element of its focus scope when the template is built.
    /// </summary>
    private void SetFocusedSelf(FrameworkElementFactory elementFactory)
    {
      Binding binding = new Binding();
      binding.RelativeSource = RelativeSource.Self;
      elementFactory.SetValue(FocusManager.FocusedElementProperty, binding);
    }
  }
}
namespace zalrator.WireInConduit.Revit.Extensions
{
  public static class ColorExtension
  {
    /// <summary>
    /// Writes the channels in alpha, red, green, blue order into the StringTable.GetString292
    /// pattern; each channel is formatted with GetString293 and, when that yields a single
    /// character, passed through the GetString294 pattern so it is widened before insertion.
    /// </summary>
    public static string toHex(this System.Drawing.Color color)
    {
      byte a = color.A;
      byte r = color.R;
      byte g = color.G;
      byte b = color.B;
      return string.Format(StringTable.GetString292(), (a.ToString(StringTable.GetString293()).Length == 1 ? string.Format(StringTable.GetString294(), a.ToString(StringTable.GetString293())) : a.ToString(StringTable.GetString293())), (r.ToString(StringTable.GetString293()).Length == 1 ? string.Format(StringTable.GetString294(), r.ToString(StringTable.GetString293())) : r.ToString(StringTable.GetString293())), (g.ToString(StringTable.GetString293()).Length == 1 ? string.Format(StringTable.GetString294(), g.ToString(StringTable.GetString293())) : g.ToString(StringTable.GetString293())), (b.ToString(StringTable.GetString293()).Length == 1 ? string.Format(StringTable.GetString294(), b.ToString(StringTable.GetString293())) : b.ToString(StringTable.GetString293())));
    }

    /// <summary>
    /// Returns a colour built by FromHsl; the receiver's channels are ignored, and because Color is
    /// a struct passed by value the caller's variable is unchanged, so only the return value
    /// carries the result. The doubles are narrowed to float before validation.
    /// </summary>
    public static System.Drawing.Color setHsl(
      this System.Drawing.Color color,
      int alpha,
      double hue,
      double saturation,
      double lighting)
    {
      return ColorExtension.FromHsl(alpha, (float) hue, (float) saturation, (float) lighting);
    }

    /// <summary>
    /// Converts hue in degrees 0 to 360 and saturation and lightness in 0 to 1 into an ARGB colour;
    /// any out-of-range argument throws ArgumentOutOfRangeException before work starts. Example:
    /// hue 30, saturation 1, lightness 0.5 give max 1, min 0, sector 0 and mid 0.5, so red 255,
    /// green 128, blue 0.
    /// </summary>
    public static System.Drawing.Color FromHsl(
      int alpha,
      float hue,
      float saturation,
      float lighting)
    {
      if (0 > alpha || 255 < alpha)
        throw new ArgumentOutOfRangeException(StringTable.GetString295());
      if (hue < 0.0 || hue > 360.0)
        throw new ArgumentOutOfRangeException(StringTable.GetString296());
      if (saturation < 0.0 || saturation > 1.0)
        throw new ArgumentOutOfRangeException(StringTable.GetString297());
      if (lighting < 0.0 || lighting > 1.0)
        throw new ArgumentOutOfRangeException(StringTable.GetString298());
      // Zero saturation yields grey: all three channels are lightness times 255, and
      // Convert.ToInt32 rounds a .5 to the even integer, so lightness 0.5 gives 127.5 and then
      // 128.
      if (saturation == 0.0)
        return System.Drawing.Color.FromArgb(alpha, Convert.ToInt32(lighting * byte.MaxValue), Convert.ToInt32(lighting * byte.MaxValue), Convert.ToInt32(lighting * byte.MaxValue));
      // max becomes the largest channel and min the smallest, and both formulas keep their
      // average equal to lightness. Example: lightness 0.75 and saturation 0.4 give max 0.85 and
      // min 0.65.
      float max;
      float min;
      if (lighting > 0.5)
      {
        max = lighting - lighting * saturation + saturation;
        min = lighting + lighting * saturation - saturation;
      }
      else
      {
        max = lighting + lighting * saturation;
        min = lighting - lighting * saturation;
      }
      // sector is the 60-degree sector from 0 to 6; a hue of exactly 360 gives 6, which the switch's
      // default branch treats like sector 0.
      int sector = (int) Math.Floor(hue / 60f);
      // Hues from 300 up are shifted below zero so the last sector measures its distance from pure
      // red, landing in -1 to 0 after the division by 60.
      if (300.0 <= hue)
        hue -= 360f;
      hue /= 60f;
      // Subtracting 2 times floor(((sector + 1) mod 6) / 2) places hue in -1 to 1 around the nearest
      // primary: sectors 1 and 2 lose 2, sectors 3 and 4 lose 4, sectors 0, 5 and 6 lose nothing.
      // Example: hue 200 is sector 3, 200 / 60 is 3.33, and minus 4 gives -0.67.
      hue -= 2f * (float) Math.Floor((sector + 1f) % 6f / 2f);
      float mid;
      // Even sectors rise from the minimum and odd sectors fall toward it, giving mid, the middle
      // channel. Continuing hue 200 in an odd sector: mid = min + 0.67 times (max - min), two
      // thirds of the way up.
      if (sector % 2 == 0)
        mid = hue * (max - min) + min;
      else
        mid = min - hue * (max - min);
      // All three channels are scaled to 0 to 255 with the same round-half-to-even rule used for
      // grey.
      int maxChannel = Convert.ToInt32(max * byte.MaxValue);
      int midChannel = Convert.ToInt32(mid * byte.MaxValue);
      int minChannel = Convert.ToInt32(min * byte.MaxValue);
      // Each sector assigns largest, middle and smallest to red, green and blue; sector 3, as for
      // hue 200, gives blue the largest value and green the middle one.
      switch (sector)
      {
        case 1:
          return System.Drawing.Color.FromArgb(alpha, midChannel, maxChannel, minChannel);
        case 2:
          return System.Drawing.Color.FromArgb(alpha, minChannel, maxChannel, midChannel);
        case 3:
          return System.Drawing.Color.FromArgb(alpha, minChannel, midChannel, maxChannel);
        case 4:
          return System.Drawing.Color.FromArgb(alpha, midChannel, minChannel, maxChannel);
        case 5:
          return System.Drawing.Color.FromArgb(alpha, maxChannel, minChannel, midChannel);
        // Sectors 0 and 6 give red the largest value and green the middle one.
        default:
          return System.Drawing.Color.FromArgb(alpha, maxChannel, midChannel, minChannel);
      }
    }

    /// <summary>
    /// Scales the HSL lightness from GetBrightness by 1 + percent, keeping hue, saturation and
    /// alpha. Results above 1 clamp to 1, and results at or below 0 become 0.1, so black lightens
    /// to a dark grey of 26 per channel instead of staying black. Example: lightness 0.4 and
    /// percent 0.5 give 0.6.
    /// </summary>
    public static System.Drawing.Color Lighten(
      this System.Drawing.Color color,
      float percent)
    {
      float brightness = color.GetBrightness();
      float lighting = brightness + brightness * percent;
      if (lighting > 1.0)
        lighting = 1f;
      else if (lighting <= 0.0)
        lighting = 0.1f;
      return ColorExtension.FromHsl(color.A, color.GetHue(), color.GetSaturation(), lighting);
    }

    /// <summary>
    /// Scales lightness by 1 - percent, keeping hue, saturation and alpha; a percent of 1 or more
    /// clamps the result to 0, which is black, and a negative percent lightens with a cap at 1.
    /// Example: lightness 0.8 and percent 0.25 give 0.6.
    /// </summary>
    public static System.Drawing.Color Darken(
      this System.Drawing.Color color,
      float percent)
    {
      float brightness = color.GetBrightness();
      float lighting = brightness - brightness * percent;
      if (lighting > 1.0)
        lighting = 1f;
      else if (lighting <= 0.0)
        lighting = 0.0f;
      return ColorExtension.FromHsl(color.A, color.GetHue(), color.GetSaturation(), lighting);
    }
  }
}
namespace zalrator.WireInConduit.Revit.Extensions
{
  public static class ElectricalSystemExtension
  {
    /// <summary>
    /// Check if electricalSystem has Ground parameter.
    /// </summary>
    /// <param name="electricalSystem"></param>
    /// <returns></returns>
    public static bool HasGroundParameter(this ElectricalSystem electricalSystem)
    {
      WireType wireType = electricalSystem.WireType;
      // Without a wire type the answer falls back to the system's ground conductor count; once a
      // wire type exists this count is not consulted at all.
      bool hasGroundConductors = electricalSystem.GroundConductorsNumber > 0;
      if (wireType == null)
        return hasGroundConductors;
      bool groundParameter = false;
      // The result is an OR across connected elements: one element whose category flag is true is
      // enough. Other categories add nothing, and a system with no elements yields false. Example:
      // a lighting fixture with flag false plus electrical equipment with flag true give true.
      foreach (Element element in electricalSystem.GetElements())
      {
        switch (element.Category.Id.GetBuiltInCategory())
        {
          case BuiltInCategory.OST_LightingFixtures:
            groundParameter |= wireType.GroundLightingFixturesParameter();
            break;
          case BuiltInCategory.OST_LightingDevices:
            groundParameter |= wireType.GroundLightingDevicesParameter();
            break;
          case BuiltInCategory.OST_ElectricalEquipment:
            groundParameter |= wireType.GroundElectricalEquipmentParameter();
            break;
          case BuiltInCategory.OST_ElectricalFixtures:
            groundParameter |= wireType.GroundElectricalFixturesParameter();
            break;
        }
      }
      return groundParameter;
    }


    /// <summary>
    /// Get elements of electricalSystem
    /// </summary>
    /// <param name="electricalSystem"></param>
    /// <returns></returns>
    public static IEnumerable<Element> GetElements(this ElectricalSystem electricalSystem)
    {
      // Any exception while reading Elements is swallowed and an empty list returned, so
      // HasGroundParameter treats such a system as having no elements; OfType keeps only Element
      // entries of the set.
      try
      {
        return ((MEPSystem) electricalSystem).Elements.OfType<Element>();
      }
      catch
      {
      }
      return new List<Element>();
    }
  }
}
namespace zalrator.WireInConduit.Revit.Extensions
{
  public static class LinkElementIdExtension
  {
    /// <summary>
    /// Get linkElementId for MonitoringLinkElement element.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static LinkElementId GetLinkedElementId(this Element element)
    {
      // Only elements that monitor a link are searched. For each monitored id that resolves to a
      // RevitLinkInstance, the element's box is moved into the link's coordinates and the link
      // document is queried; the first hit in the first link that yields one wins, and null is
      // returned when none does.
      if (element.IsMonitoringLinkElement())
      {
        Document document = element.Document;
        document.GetElement(element.GetTypeId());
        foreach (ElementId linkElementId in element.GetMonitoredLinkElementIds())
        {
          if (document.GetElement(linkElementId) is RevitLinkInstance revitLinkInstance)
          {
            Document linkDocument = revitLinkInstance.GetLinkDocument();
            // Only the translation of the link transform is undone, by adding the negated origin.
            // Example: link origin (4, 0, 0) and element box minimum (10, 2, 0) search from (6, 2,
            // 0).
            XYZ offset = -revitLinkInstance.GetTotalTransform().Origin;
            // A null view requests the model bounding box; an element without one skips this link
            // entirely.
            BoundingBoxXYZ boundingBox = element.get_BoundingBox((View) null);
            if (boundingBox != null)
            {
              ElementId id = element.Category.Id;
              ElementCategoryFilter elementCategoryFilter = new ElementCategoryFilter(id);
              XYZ searchMin = boundingBox.Min + offset;
              XYZ searchMax = boundingBox.Max + offset;
              Outline outline = new Outline(searchMin, searchMax);
              BoundingBoxIntersectsFilter outlineFilter = new BoundingBoxIntersectsFilter(outline);
              // Element types are excluded and the first intersecting instance of the same
              // category is taken, without checking its type or distance.
              Element linkedElement = new FilteredElementCollector(linkDocument).WhereElementIsNotElementType().WherePasses(elementCategoryFilter).WherePasses(outlineFilter).ToElements().FirstOrDefault<Element>();
              if (linkedElement != null)
                return new LinkElementId(revitLinkInstance.Id, linkedElement.Id);
              // A miss writes the element and link ids to the console and the loop moves on to the
              // next monitored id.
              Console.WriteLine(StringTable.GetString299(), element.Id, revitLinkInstance.Id);
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Compares the type names of two elements that may live in different documents, each type
    /// being looked up in its own element's document, case-insensitively under the invariant
    /// culture.
    /// </summary>
    private static bool IsSameTypeName(Element element, Element other)
    {
      Document elementDocument = element.Document;
      Document otherDocument = other.Document;
      ElementType elementType = elementDocument.GetElement(element.GetTypeId()) as ElementType;
      ElementType otherType = otherDocument.GetElement(other.GetTypeId()) as ElementType;
      return elementType.Name.Equals(otherType.Name, StringComparison.InvariantCultureIgnoreCase);
    }
  }
}
namespace zalrator.WireInConduit.Revit.Extensions
{
  public static class WireTypeExtension
  {
    /// <summary>
    /// Get WireType from electricalSystem.
    /// </summary>
    /// <param name="electricalSystem"></param>
    /// <returns></returns>
    public static WireType GetWireType(this ElectricalSystem electricalSystem)
    {
      return electricalSystem.WireType;
    }

    /// <summary>
    /// Get parameter Tag Material Name from wireType, return empty string if null.
    /// </summary>
    /// <param name="wireType"></param>
    /// <returns></returns>
    public static string TagMaterialNameParameter(this WireType wireType)
    {
      // A new SharedTagMaterialName is created on each call, so nothing is cached between reads.
      return wireType == null ? string.Empty : new SharedTagMaterialName().GetValue(wireType);
    }

    /// <summary>
    /// Get parameter Ground Lighting Fixtures from wireType, return false if null.
    /// </summary>
    /// <param name="wireType"></param>
    /// <returns></returns>
    public static bool GroundLightingFixturesParameter(this WireType wireType)
    {
      // The four ground getters differ on a null wire type: lighting fixtures and lighting devices
      // fall back to false, electrical fixtures and electrical equipment to true.
      return wireType != null && new SharedGroundLightingFixtures().GetValue(wireType);
    }

    /// <summary>
    /// Get parameter Ground Electrical Fixtures from wireType, return true if null.
    /// </summary>
    /// <param name="wireType"></param>
    /// <returns></returns>
    public static bool GroundElectricalFixturesParameter(this WireType wireType)
    {
      return wireType == null || new SharedGroundElectricalFixtures().GetValue(wireType);
    }

    /// <summary>
    /// Get parameter Ground Lighting Devices from wireType, return false if null.
    /// </summary>
    /// <param name="wireType"></param>
    /// <returns></returns>
    public static bool GroundLightingDevicesParameter(this WireType wireType)
    {
      return wireType != null && new SharedGroundLightingDevices().GetValue(wireType);
    }

    /// <summary>
    /// Get parameter Ground Electrical Equipment from wireType, return true if null.
    /// </summary>
    /// <param name="wireType"></param>
    /// <returns></returns>
    public static bool GroundElectricalEquipmentParameter(this WireType wireType)
    {
      return wireType == null || new SharedGroundElectricalEquipment().GetValue(wireType);
    }

    /// <summary>
    /// Set parameter Tag Material Name from wireType.
    /// </summary>
    /// <param name="wireType"></param>
    /// <param name="value"></param>
    public static void TagMaterialNameParameter(this WireType wireType, string value)
    {
      if (wireType == null)
        return;
      // Surrounding whitespace is trimmed before storing, so a name read back later carries no
      // leading or trailing spaces.
      new SharedTagMaterialName().Get(wireType).Value = value.Trim();
    }

    /// <summary>
    /// Set parameter Ground Lighting Fixtures from wireType.
    /// </summary>
    /// <param name="wireType"></param>
    /// <param name="value"></param>
    public static void GroundLightingFixturesParameter(this WireType wireType, bool value)
    {
      if (wireType == null)
        return;
      // Each setter writes through the Value of the parameter object returned by Get and does
      // nothing when wireType is null, matching the null checks of the getters.
      new SharedGroundLightingFixtures().Get(wireType).Value = value;
    }

    /// <summary>
    /// Set parameter Ground Lighting Devices from wireType.
    /// </summary>
    /// <param name="wireType"></param>
    /// <param name="value"></param>
    public static void GroundLightingDevicesParameter(this WireType wireType, bool value)
    {
      if (wireType == null)
        return;
      new SharedGroundLightingDevices().Get(wireType).Value = value;
    }

    /// <summary>
    /// Set parameter Ground Electrical Fixtures from wireType.
    /// </summary>
    /// <param name="wireType"></param>
    /// <param name="value"></param>
    public static void GroundElectricalFixturesParameter(this WireType wireType, bool value)
    {
      if (wireType == null)
        return;
      new SharedGroundElectricalFixtures().Get(wireType).Value = value;
    }

    /// <summary>
    /// Set parameter Ground Electrical Equipment from wireType.
    /// </summary>
    /// <param name="wireType"></param>
    /// <param name="value"></param>
    public static void GroundElectricalEquipmentParameter(this WireType wireType, bool value)
    {
      if (wireType == null)
        return;
      new SharedGroundElectricalEquipment().Get(wireType).Value = value;
    }
  }
}
namespace ManifestResources
{
  internal static class ManifestResourceExtensions
  {
    /// <summary>
    /// Returns the first manifest resource name, in GetManifestResourceNames order, that ends with
    /// suffix ignoring case, or null when none does; matching by suffix lets callers omit the
    /// namespace prefix that embedded resource names carry.
    /// </summary>
    public static string FindResourceName(this Assembly assembly, string suffix)
    {
      return assembly.GetManifestResourceNames().FirstOrDefault(resourceName => resourceName.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The caller owns the returned stream and must dispose it; null means no resource name matched
    /// the suffix.
    /// </summary>
    public static Stream OpenResourceStream(this Assembly assembly, string suffix)
    {
      string name = assembly.FindResourceName(suffix);
      return name == null ? null : assembly.GetManifestResourceStream(name);
    }

    /// <summary>
    /// Reads the whole resource as text with StreamReader's default UTF-8 decoding and
    /// byte-order-mark detection, disposing both reader and stream; returns null when no name
    /// matches or no stream opens.
    /// </summary>
    public static string ReadResourceText(this Assembly assembly, string suffix)
    {
      string name = assembly.FindResourceName(suffix);
      if (name == null)
        return null;
      using (Stream manifestResourceStream = assembly.GetManifestResourceStream(name))
      {
        if (manifestResourceStream == null)
          return null;
        using (StreamReader streamReader = new StreamReader(manifestResourceStream))
          return streamReader.ReadToEnd();
      }
    }
  }
}
namespace zalrator.WireInConduit.Revit.Electrical.MaterialSize
{
  /// <summary>
  /// A list of conductor size tables, one MaterialSizeData for each material, temperature and
  /// insulation combination.
  /// </summary>
  public sealed class MaterialSizeDatas : List<MaterialSizeData>
  {
    private const string MaterialSizeFileName = "MaterialSize.json";
    /// <summary>
    /// The shared list is loaded from the embedded resource when the type is first initialized;
    /// Instance is null if no resource matched, and an exception during deserialization surfaces as
    /// a TypeInitializationException on first access.
    /// </summary>
    private static MaterialSizeDatas instance = zalrator.WireInConduit.Revit.Electrical.MaterialSize.MaterialSizeDatas.LoadFromResource();

    public static MaterialSizeDatas Instance
    {
      get
      {
        return zalrator.WireInConduit.Revit.Electrical.MaterialSize.MaterialSizeDatas.instance;
      }
      private set
      {
        zalrator.WireInConduit.Revit.Electrical.MaterialSize.MaterialSizeDatas.instance = value;
      }
    }

    internal static MaterialSizeDatas Deserialize(string json)
    {
      // Both loaders parse through this method, so text from a file and from the resource is
      // handled the same way.
      return json.FromJson<MaterialSizeDatas>();
    }

    internal static MaterialSizeDatas LoadFromFile()
    {
      // Searches the assembly's folder and every subfolder with the StringTable.GetString300
      // pattern and takes the first path returned; Directory.GetFiles gives no order guarantee, so
      // with several matches the chosen file is not fixed. Returns null when nothing is found.
      string[] files = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StringTable.GetString300(), SearchOption.AllDirectories);
      string file = files.Length != 0 ? files[0] : null;
      return file != null ? zalrator.WireInConduit.Revit.Electrical.MaterialSize.MaterialSizeDatas.Deserialize(File.ReadAllText(file)) : null;
    }

    internal static MaterialSizeDatas LoadFromResource()
    {
      // Uses the same StringTable.GetString300 string as a resource-name suffix, so the resource
      // loader and the file loader look for the same name.
      string json = typeof (MaterialSizeDatas).Assembly.ReadResourceText(StringTable.GetString300());
      return json != null ? zalrator.WireInConduit.Revit.Electrical.MaterialSize.MaterialSizeDatas.Deserialize(json) : null;
    }
  }
}
namespace zalrator.WireInConduit.Revit.Electrical.MaterialSize
{
  /// <summary>
  /// One conductor table, identified by material, temperature and insulation, whose rows are held
  /// in Sizes.
  /// </summary>
  public sealed class MaterialSizeData
  {
    private string material;
    private string temperature;
    private string insulation;
    private List<SizeData> sizes;

    public string Material
    {
      get
      {
        return this.material;
      }
      set
      {
        this.material = value;
      }
    }

    public string Temperature
    {
      get
      {
        return this.temperature;
      }
      set
      {
        this.temperature = value;
      }
    }

    public string Insulation
    {
      get
      {
        return this.insulation;
      }
      set
      {
        this.insulation = value;
      }
    }

    public List<SizeData> Sizes
    {
      get
      {
        return this.sizes;
      }
      set
      {
        this.sizes = value;
      }
    }

    public override string ToString()
    {
      // Joins Material, Temperature and Insulation with the StringTable.GetString96 separator; a
      // null field contributes an empty string, since string concatenation treats null as empty.
      return this.Material + StringTable.GetString96() + this.Temperature + StringTable.GetString96() + this.Insulation;
    }
  }
}
namespace zalrator.WireInConduit.Revit.Electrical.MaterialSize
{
  /// <summary>
  /// One row of a conductor table: a size label and numeric values keyed by string.
  /// </summary>
  public sealed class SizeData
  {
    private string size;
    private Dictionary<string, double> values;

    public string Size
    {
      get
      {
        return this.size;
      }
      set
      {
        this.size = value;
      }
    }

    public Dictionary<string, double> Values
    {
      get
      {
        return this.values;
      }
      set
      {
        this.values = value;
      }
    }
  }
}
