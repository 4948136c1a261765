/*
 * Stand-in for Revit's elements: ElementId, Category, Element with its parameters (by built-in id,
 * by name and by shared GUID), element types, families and family instances, element sets and
 * linked models. Elements register in their document when created, so creating one needs an open
 * transaction. Geometry, bounding boxes and monitored links are what the caller gives an element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(int id) { IntegerValue = id; }
        public ElementId(BuiltInParameter parameter) : this((int)parameter) { }
        public ElementId(BuiltInCategory category) : this((int)category) { }

        public int IntegerValue { get; }

        public bool Equals(ElementId other) => !(other is null) && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);
        public override string ToString() => IntegerValue.ToString();
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class Category
    {
        /// <summary>
        /// Revit gives a category its localized display name; here the name is built from the enum
        /// member instead, so OST_ElectricalEquipment reads "Electrical Equipment".
        /// </summary>
        internal Category(BuiltInCategory category)
        {
            Id = new ElementId(category);
            // OST_LightingFixtures reads as "Lighting Fixtures".
            Name = Regex.Replace(category.ToString().Replace("OST_", ""), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public ElementId Id { get; }
        public string Name { get; }

        public static Category GetCategory(Document document, BuiltInCategory category) => document.GetCategory(category);
    }

    public class Element
    {
        private readonly List<Parameter> parameters = new List<Parameter>();
        private readonly Dictionary<Definition, Parameter> sharedParameters = new Dictionary<Definition, Parameter>();
        private readonly List<ElementId> monitoredLinks = new List<ElementId>();
        private readonly ValueStore values;
        private GeometryElement geometry;
        private BoundingBoxXYZ boundingBox;

        /// <summary>Stand-in constructor: registers the element in the document.</summary>
        public Element(Document document, BuiltInCategory category = BuiltInCategory.INVALID, View ownerView = null)
        {
            Document = document;
            values = new ValueStore(document);
            Category = document.GetCategory(category);
            OwnerViewId = ownerView?.Id ?? ElementId.InvalidElementId;
            Id = document.Add(this);
        }

        public Document Document { get; }
        public ElementId Id { get; }
        public Category Category { get; }
        public ElementId OwnerViewId { get; }

        public virtual string Name
        {
            get => Get("");
            set => Set(value);
        }

        /// <summary>
        /// Revit's Element.Location has no setter; this stub lets callers replace it, and an
        /// element that was never given one reads null.
        /// </summary>
        public Location Location
        {
            get => Get<Location>();
            set => Set(value);
        }

        public virtual ElementId GetTypeId() => ElementId.InvalidElementId;

        public Parameter get_Parameter(BuiltInParameter parameter) =>
            parameters.FirstOrDefault(p => p.Id.IntegerValue == (int)parameter);

        public Parameter get_Parameter(Guid guid) =>
            AllParameters().FirstOrDefault(p => p.IsShared && p.GUID == guid);

        public Parameter LookupParameter(string name) =>
            AllParameters().FirstOrDefault(p => p.Definition.Name == name);

        public ParameterMap ParametersMap => new ParameterMap(AllParameters());

        /// <summary>Stand-in: gives the element a built-in parameter of the given storage.</summary>
        public Parameter AddParameter(BuiltInParameter id, StorageType storageType)
        {
            var parameter = new Parameter(this, new InternalDefinition(id, storageType), new ElementId(id));
            Document.Write(() => parameters.Remove(parameter));
            parameters.Add(parameter);
            return parameter;
        }

        /// <summary>Its own parameters, then the shared parameters bound to its category.</summary>
        private IEnumerable<Parameter> AllParameters()
        {
            foreach (var parameter in parameters) yield return parameter;
            if (Category == null) yield break;
            foreach (var bound in Document.ParameterBindings.BoundTo(Category, this is ElementType))
            {
                if (!sharedParameters.TryGetValue(bound.Key, out var parameter))
                    sharedParameters[bound.Key] = parameter = new Parameter(this, bound.Key, bound.Value);
                yield return parameter;
            }
        }

        /// <summary>Stand-in: sets the geometry that get_Geometry returns.</summary>
        public void SetGeometry(GeometryElement value) => geometry = value;

        /// <summary>
        /// The options are ignored here: the same supplied geometry comes back for any view or
        /// detail level, whereas Revit builds the geometry to suit the options.
        /// </summary>
        public GeometryElement get_Geometry(Options options) => geometry;

        /// <summary>Stand-in: sets the box that get_BoundingBox returns.</summary>
        public void SetBoundingBox(BoundingBoxXYZ value) => boundingBox = value;

        /// <summary>
        /// The view argument is ignored: the box given to SetBoundingBox comes back for every view
        /// and for null, whereas Revit can give a view-specific box. An element that was never
        /// given a box gives null.
        /// </summary>
        public BoundingBoxXYZ get_BoundingBox(View view) => boundingBox;

        /// <summary>Stand-in: makes the element monitor an element of a linked model.</summary>
        public void MonitorLink(ElementId linkInstanceId) => monitoredLinks.Add(linkInstanceId);

        public bool IsMonitoringLinkElement() => monitoredLinks.Count > 0;

        public ICollection<ElementId> GetMonitoredLinkElementIds() => monitoredLinks.ToList();

        /// <summary>The properties of the stand-in's elements are read and written through these.</summary>
        protected T Get<T>(T fallback = default, [CallerMemberName] string name = null) => values.Get(name, fallback);

        protected void Set<T>(T value, [CallerMemberName] string name = null) => values.Set(name, value);
    }

    /// <summary>Named values that are written with their undo step, so a rollback restores them.</summary>
    internal class ValueStore
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Document document;

        public ValueStore(Document document) { this.document = document; }

        public T Get<T>(string name, T fallback = default) => values.TryGetValue(name, out var value) ? (T)value : fallback;

        public void Set(string name, object value)
        {
            var had = values.TryGetValue(name, out var old);
            document.Write(() => { if (had) values[name] = old; else values.Remove(name); });
            values[name] = value;
        }
    }

    public class ElementType : Element
    {
        public ElementType(Document document, string name, BuiltInCategory category = BuiltInCategory.INVALID) : base(document, category)
        {
            Name = name;
        }
    }

    /// <summary>A loaded family; its part type is the FAMILY_CONTENT_PART_TYPE parameter.</summary>
    public class Family : Element
    {
        public Family(Document document, string name, BuiltInCategory category, PartType partType = PartType.Undefined) : base(document)
        {
            Name = name;
            FamilyCategory = document.GetCategory(category);
            AddParameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE, StorageType.Integer).Set((int)partType);
        }

        public Category FamilyCategory { get; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document, Family family, string name)
            : base(document, name, (BuiltInCategory)family.FamilyCategory.Id.IntegerValue)
        {
            Family = family;
        }

        public Family Family { get; }
    }

    public class FamilyInstance : Element
    {
        private readonly Transform transform;

        public FamilyInstance(Document document, FamilySymbol symbol, Transform placement = null, View ownerView = null)
            : base(document, (BuiltInCategory)symbol.Category.Id.IntegerValue, ownerView)
        {
            Symbol = symbol;
            transform = placement ?? Transform.Identity;
            Location = new LocationPoint(transform.Origin, Math.Atan2(transform.BasisX.Y, transform.BasisX.X));
        }

        public FamilySymbol Symbol { get; }

        /// <summary>An instance with a panel-name parameter is named by it, as panels are in Revit.</summary>
        public override string Name
        {
            // An instance with no panel-name parameter and no name of its own reads "" here,
            // whereas Revit names an instance after its type.
            get => get_Parameter(BuiltInParameter.RBS_ELEC_PANEL_NAME)?.AsString() ?? base.Name;
            set => base.Name = value;
        }

        public override ElementId GetTypeId() => Symbol.Id;

        public Transform GetTransform() => transform.Multiply(Transform.Identity);

        public XYZ HandOrientation => transform.BasisX;

        public XYZ FacingOrientation => transform.BasisY;
    }

    public class Options
    {
        public View View { get; set; }
    }

    /// <summary>The stand-in's collections of API objects: counted, indexed and enumerated in the order filled.</summary>
    public abstract class ApiObjectSet<T> : IEnumerable
    {
        internal readonly List<T> Items;

        protected ApiObjectSet(IEnumerable<T> items = null) { Items = items?.ToList() ?? new List<T>(); }

        public int Size => Items.Count;
        public bool Contains(T item) => Items.Contains(item);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>Adds an item not yet in the set.</summary>
        public bool Insert(T item)
        {
            if (item == null || Items.Contains(item)) return false;
            Items.Add(item);
            return true;
        }
    }

    public class ElementSet : ApiObjectSet<Element>
    {
        public ElementSetIterator ForwardIterator() => new ElementSetIterator(Items);
    }

    public class ElementSetIterator : IEnumerator
    {
        private readonly List<Element> elements;
        private int index = -1;

        internal ElementSetIterator(List<Element> elements) { this.elements = elements; }

        public object Current => elements[index];
        public bool MoveNext() => ++index < elements.Count;
        public void Reset() => index = -1;
    }

    public class LinkElementId
    {
        public LinkElementId(ElementId linkInstanceId, ElementId linkedElementId)
        {
            LinkInstanceId = linkInstanceId;
            LinkedElementId = linkedElementId;
        }

        public ElementId LinkInstanceId { get; }
        public ElementId LinkedElementId { get; }
    }

    /// <summary>A linked model placed in the host document by a transform.</summary>
    public class RevitLinkInstance : Element
    {
        private readonly Document linkDocument;
        private readonly Transform transform;

        public RevitLinkInstance(Document document, Document linkDocument, Transform transform) : base(document)
        {
            this.linkDocument = linkDocument;
            this.transform = transform;
        }

        public Document GetLinkDocument() => linkDocument;

        public Transform GetTotalTransform() => transform;
    }
}
