/*
 * Describes one shared parameter: its prefixed name, data type, group, single category,
 * description, instance flag, Guid, display unit and typed default value. Create passes the
 * definition to UnitSymbols.AddSharedParameter, which builds a SharedParameterSetting from these
 * properties. Factory binds the definition to an element by looking up its prefixed Name.
 * IUnitParameter exposes the same data untyped, and the closed subclasses below fix T to double,
 * string, int or ElementId.
 */
using Autodesk.Revit.DB;
using System;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class UnitParameter<T> : IUnitParameter
    {
        private string name;
        private ForgeParameterType type;
        private ForgeGroupType group;
        private BuiltInCategory category;
        private string description;
        private bool instance;
        private Guid guid;
        private UnitSymbol unitSymbol;
        /// <summary>
        /// Default value, written into an element by UnitParameterFactory.ValueDefault.
        /// </summary>
        private T value;

        /// <summary>
        /// The getter adds UtilParameter.Prefix on every read, but the setter stores the raw text.
        /// Setting "Size" reads back as the prefix plus "Size", so writing a read value back adds
        /// the prefix a second time.
        /// </summary>
        public string Name
        {
            get
            {
                return $"{UtilParameter.Prefix}{name}";
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// The explicit interface member routes to the same prefixed property, so typed and untyped
        /// callers see the same name.
        /// </summary>
        string IUnitParameter.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        public ForgeParameterType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public ForgeGroupType Group
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
            }
        }
        public BuiltInCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        public bool Instance
        {
            get
            {
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        public Guid Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        /// <summary>
        /// Creates the shared parameter in the given document from this definition's settings.
        /// </summary>
        public void Create(Document document)
        {
            UnitSymbols.AddSharedParameter(document, this);
        }

        public UnitSymbol UnitSymbol
        {
            get
            {
                return unitSymbol;
            }
            set
            {
                unitSymbol = value;
            }
        }

        public T Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// The setter unboxes to T, which throws InvalidCastException on a mismatch. For example, a
        /// boxed int assigned to a UnitParameterDouble throws, because a boxed int cannot be
        /// unboxed to double.
        /// </summary>
        object IUnitParameter.Value
        {
            get
            {
                return this.Value;
            }
            set
            {
                this.Value = (T)value;
            }
        }

        /// <summary>
        /// The element lookup uses the prefixed Name, and the base constructor throws if the
        /// element has no such parameter.
        /// </summary>
        public UnitParameterFactory<T> Factory(Element element)
        {
            return new UnitParameterFactory<T>(element, this);
        }

        /// <summary>
        /// The description starts from a string-table entry and Instance starts true. These values
        /// reach the SharedParameterSetting unless they are changed before Create.
        /// </summary>
        public UnitParameter()
        {
            this.description = global::Resources.StringTable.GetString9();
            this.instance = true;
            this.guid = System.Guid.Empty;
        }
    }

    /// <summary>
    /// These closed subclasses let definitions be declared and instantiated without generic
    /// arguments.
    /// </summary>
    public class UnitParameterDouble : UnitParameter<double>
    {
        public UnitParameterDouble() : base()
        {
        }
    }
    public class UnitParameterString : UnitParameter<string>
    {
        public UnitParameterString() : base()
        {
        }
    }
    public class UnitParameterInt : UnitParameter<int>
    {
        public UnitParameterInt() : base()
        {
        }

    }

    public class UnitParameterElementId : UnitParameter<ElementId>
    {
        public UnitParameterElementId() : base()
        {
        }

    }
}
