/*
 * Stand-in for Revit's parameters: a Parameter stores one value by its StorageType (double, int,
 * string or ElementId), writes it with an undo step and can be tied to a global parameter.
 * Definitions name a parameter; shared ones carry a GUID and reach elements through the document's
 * BindingMap, which binds them to categories for instances or for types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Parameter
    {
        private object value;
        private ElementId globalParameter = ElementId.InvalidElementId;

        internal Parameter(Element element, Definition definition, ElementId id)
        {
            Element = element;
            Definition = definition;
            Id = id;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public ElementId Id { get; }
        public StorageType StorageType => Definition.StorageType;
        public bool IsShared => Definition is ExternalDefinition;
        public Guid GUID => (Definition as ExternalDefinition)?.GUID ?? throw new InvalidOperationException("The parameter is not shared.");
        /// <summary>A parameter driven by a global parameter cannot be set, as in Revit.</summary>
        public bool IsReadOnly => globalParameter != ElementId.InvalidElementId;
        public bool HasValue => value != null;

        public double AsDouble() => value is double d ? d : 0;
        public int AsInteger() => value is int i ? i : 0;
        public string AsString() => value as string;
        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The value as a user reads it: doubles in the document's display units.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double:
                    var unitType = Definition.UnitType;
                    var shown = unitType == UnitType.UT_Undefined ? AsDouble()
                        : UnitUtils.ConvertFromInternalUnits(AsDouble(), Element.Document.GetUnits().GetFormatOptions(unitType).DisplayUnits);
                    // The format is fixed at up to two decimals, with no unit symbol, whatever the
                    // document's format options say about accuracy or symbols, unlike Revit's
                    // AsValueString.
                    return shown.ToString("0.##", CultureInfo.InvariantCulture);
                case StorageType.Integer:
                    return Definition.ParameterType == ParameterType.YesNo ? (AsInteger() != 0 ? "Yes" : "No") : AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId:
                    return Element.Document.GetElement(AsElementId())?.Name ?? "";
                default:
                    return AsString();
            }
        }

        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(string value) => Store(StorageType.String, value ?? "");
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        public bool ClearValue() => Store(StorageType, null);

        public ElementId GetAssociatedGlobalParameter() => globalParameter;

        public void AssociateWithGlobalParameter(ElementId id)
        {
            var old = globalParameter;
            Element.Document.Write(() => globalParameter = old);
            globalParameter = id;
        }

        public void DissociateFromGlobalParameter() => AssociateWithGlobalParameter(ElementId.InvalidElementId);

        /// <summary>A value of another storage type is refused with false, as in Revit.</summary>
        private bool Store(StorageType storageType, object newValue)
        {
            if (storageType != StorageType) return false;
            if (IsReadOnly) throw new InvalidOperationException("The parameter is read-only.");
            var old = value;
            Element.Document.Write(() => value = old);
            value = newValue;
            return true;
        }
    }

    public abstract class Definition
    {
        protected Definition(string name, ParameterType parameterType)
        {
            Name = name;
            ParameterType = parameterType;
        }

        public string Name { get; }
        public ParameterType ParameterType { get; }
        public BuiltInParameterGroup ParameterGroup { get; internal set; } = BuiltInParameterGroup.INVALID;

        public virtual StorageType StorageType
        {
            get
            {
                switch (ParameterType)
                {
                    case ParameterType.Text: return StorageType.String;
                    case ParameterType.Integer:
                    case ParameterType.YesNo: return StorageType.Integer;
                    case ParameterType.Material: return StorageType.ElementId;
                    default: return StorageType.Double;
                }
            }
        }

        public UnitType UnitType
        {
            get
            {
                switch (ParameterType)
                {
                    case ParameterType.Length: return UnitType.UT_Length;
                    case ParameterType.ElectricalCurrent: return UnitType.UT_Electrical_Current;
                    case ParameterType.ElectricalPotential: return UnitType.UT_Electrical_Potential;
                    default: return UnitType.UT_Undefined;
                }
            }
        }
    }

    public class InternalDefinition : Definition
    {
        private readonly StorageType storageType;

        /// <summary>
        /// A built-in parameter stored as a double always gets ParameterType.Number, so its
        /// UnitType is undefined and AsValueString shows the internal value unconverted. A circuit
        /// length of 10 internal units reads "10", whereas Revit would convert it to the display
        /// length unit.
        /// </summary>
        internal InternalDefinition(BuiltInParameter parameter, StorageType storageType)
            : base(LabelUtils.GetLabelFor(parameter), storageType == StorageType.Integer ? ParameterType.Integer : storageType == StorageType.String ? ParameterType.Text : ParameterType.Number)
        {
            this.storageType = storageType;
        }

        public override StorageType StorageType => storageType;
    }

    /// <summary>A shared parameter's definition, as read from a shared parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        public ExternalDefinition(string name, ParameterType parameterType, Guid guid) : base(name, parameterType)
        {
            GUID = guid;
        }

        public Guid GUID { get; }
        public string Description { get; set; } = "";
    }

    /// <summary>
    /// Only a list in this stub; Revit's ParameterMap also looks parameters up by name.
    /// </summary>
    public class ParameterMap : ApiObjectSet<Parameter>
    {
        internal ParameterMap(IEnumerable<Parameter> parameters) : base(parameters) { }
    }

    public class CategorySet : ApiObjectSet<Category> { }

    public abstract class ElementBinding
    {
        protected ElementBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }

    public class TypeBinding : ElementBinding
    {
        public TypeBinding(CategorySet categories) : base(categories) { }
    }

    /// <summary>The document's bindings of shared parameters to categories.</summary>
    public class BindingMap
    {
        private readonly Document document;
        private readonly List<Definition> definitions = new List<Definition>();
        private readonly Dictionary<Definition, ElementBinding> bindings = new Dictionary<Definition, ElementBinding>();
        private readonly Dictionary<Definition, ElementId> ids = new Dictionary<Definition, ElementId>();

        internal BindingMap(Document document) { this.document = document; }

        public int Size => definitions.Count;

        /// <summary>Binds the definition; a definition already bound, or a GUID already in use, is refused with false.</summary>
        public bool Insert(Definition definition, ElementBinding binding, BuiltInParameterGroup group)
        {
            if (definitions.Contains(definition)) return false;
            if (definition is ExternalDefinition shared && definitions.OfType<ExternalDefinition>().Any(d => d.GUID == shared.GUID)) return false;
            // The parameter's id is that of an element standing for it, as a shared parameter element does in Revit.
            var id = new Element(document) { Name = definition.Name }.Id;
            document.Write(() => { definitions.Remove(definition); bindings.Remove(definition); });
            definition.ParameterGroup = group;
            definitions.Add(definition);
            bindings[definition] = binding;
            ids[definition] = id;
            return true;
        }

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(definitions.ToList());

        internal IEnumerable<KeyValuePair<Definition, ElementId>> BoundTo(Category category, bool elementType) =>
            definitions.Where(d => bindings[d].Categories.Contains(category) && (bindings[d] is TypeBinding) == elementType)
                .Select(d => new KeyValuePair<Definition, ElementId>(d, ids[d]))
                .ToList();
    }

    /// <summary>
    /// Has only Key and MoveNext; Revit's iterator also gives each binding through Current and can
    /// be reset.
    /// </summary>
    public class DefinitionBindingMapIterator
    {
        private readonly List<Definition> entries;
        private int index = -1;

        internal DefinitionBindingMapIterator(List<Definition> entries) { this.entries = entries; }

        public Definition Key => entries[index];
        public bool MoveNext() => ++index < entries.Count;
    }
}
