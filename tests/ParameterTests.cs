/*
 * Global parameters (the document extensions, the text model a property grid edits and the
 * descriptors it reads, clearing a parameter's global association) and unit parameters (creating
 * the shared parameter, the typed factories and ParameterWriter's conversions).
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using App;
using Autodesk.Revit.DB;
using ManifestResources;
using Xunit;
using zalrator.WireInConduit.Extensions.Parameters;
using zalrator.WireInConduit.Revit.Models.Model.GlobalParameters;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>
    /// Exercises global parameters and unit parameters against one document per test, with a
    /// transaction started in the constructor so every write in a test happens inside it. The
    /// global tests create their globals through Global, then check the Document extension methods,
    /// the text model, the property descriptors built on it, and clearing a parameter's link to a
    /// global. The unit tests first create the shared length parameter on the document, then read
    /// and write it through the factories and through ParameterWriter. xUnit makes a new instance
    /// for each test, so the document and the length definition start fresh every time.
    /// </summary>
    public class ParameterTests
    {
        /// <summary>
        /// Project document shared by the tests in one instance; the family test builds its own
        /// document instead.
        /// </summary>
        private readonly Document document = new Document();
        /// <summary>
        /// Shared length definition used by the unit tests: bound to lighting fixtures only,
        /// grouped under electrical, and carrying 2.5 as the value that ValueDefault writes back.
        /// </summary>
        private readonly UnitParameterDouble length = new UnitParameterDouble
        {
            Name = "Length", Type = ParameterType.Length, Group = BuiltInParameterGroup.PG_ELECTRICAL,
            Category = BuiltInCategory.OST_LightingFixtures, Guid = new Guid("6d1c2a54-0f3e-4b8e-9a51-3c0e2f7b9d11"), Value = 2.5,
        };

        public ParameterTests()
        {
            // The transaction is started and never committed, so the document stays writable for
            // the whole test.
            new Transaction(document).Start();
        }

        /// <summary>
        /// Every global goes in the data group; the setter test passes null because it only needs
        /// the global to exist.
        /// </summary>
        private GlobalParameter Global(string name, ParameterType type, object value) =>
            document.CreateGlobalParameter(name, type, BuiltInParameterGroup.PG_DATA, value);

        // Global parameters

        [Fact]
        public void GlobalParametersAreCreatedFoundListedAndDeleted()
        {
            // Voltage is created before Project, and the list assertion below depends on that
            // order.
            var voltage = Global("Voltage", ParameterType.ElectricalPotential, 220.0);
            var project = Global("Project", ParameterType.Text, "Office");

            Assert.Same(voltage, document.FindGlobalParameter("Voltage"));
            Assert.Equal(220.0, document.GetDoubleValue("Voltage"));
            Assert.Equal("Office", document.GetStringValue("Project"));
            // GetAllGlobalParameters is compared element by element, so the globals must come back
            // in creation order.
            Assert.Equal(new[] { voltage, project }, document.GetAllGlobalParameters());

            document.DeleteGlobalParameter("Voltage");
            // Deleting a name that was never created must return without throwing.
            document.DeleteGlobalParameter("Missing");
            Assert.Null(document.FindGlobalParameter("Voltage"));
            Assert.Equal(new[] { project }, document.GetAllGlobalParameters());
        }

        [Fact]
        public void TypedGettersReadTheirKindAndFallBackOnAMissingNameOrAnotherKind()
        {
            Global("Poles", ParameterType.Integer, 3);
            Global("Material", ParameterType.Material, new ElementId(42));
            Global("Project", ParameterType.Text, "Office");
            var fallback = new ElementId(7);

            // Each typed getter reads the matching kind of global: the integer 3, then the
            // ElementId 42.
            Assert.Equal(3, document.GetIntValue("Poles"));
            Assert.Equal(new ElementId(42), document.GetElementIdValue("Material"));

            // A missing name gives back the fallback supplied to each getter.
            Assert.Equal(1.5, document.GetDoubleValue("Missing", 1.5));
            Assert.Equal("none", document.GetStringValue("Missing", "none"));
            Assert.Equal(5, document.GetIntValue("Missing", 5));
            Assert.Same(fallback, document.GetElementIdValue("Missing", fallback));

            // A global of another kind also gives the fallback: Project is text, so the double and
            // int reads return 1.5 and 5, and Poles is an integer, so the string read returns
            // none.
            Assert.Equal(1.5, document.GetDoubleValue("Project", 1.5));
            Assert.Equal("none", document.GetStringValue("Poles", "none"));
            Assert.Equal(5, document.GetIntValue("Project", 5));
            // With no fallback passed, the ElementId read of an integer global returns null.
            Assert.Null(document.GetElementIdValue("Poles"));
        }

        [Fact]
        public void TypedSettersClearTheFormulaBeforeWritingTheValue()
        {
            // Each global gets a formula first, so every setter below has to clear it before its
            // value can stick.
            foreach (var global in new[] { Global("D", ParameterType.Length, null), Global("S", ParameterType.Text, null),
                Global("I", ParameterType.Integer, null), Global("E", ParameterType.Material, null) })
                global.SetFormula("Other * 2");

            document.SetDoubleValue("D", 2.5);
            document.SetStringValue("S", "Hall");
            document.SetIntValue("I", 4);
            document.SetElementIdValue("E", new ElementId(9));
            // Setting a name that does not exist must not throw.
            document.SetDoubleValue("Missing", 1);

            Assert.Equal(2.5, document.GetDoubleValue("D"));
            Assert.Equal("Hall", document.GetStringValue("S"));
            Assert.Equal(4, document.GetIntValue("I"));
            Assert.Equal(new ElementId(9), document.GetElementIdValue("E"));
            // GetFormula returns an empty string once a setter has cleared the formula, and this
            // holds for every global that is listed.
            Assert.All(document.GetAllGlobalParameters(), global => Assert.Equal("", global.GetFormula()));
        }

        [Fact]
        public void ADocumentThatDisallowsGlobalParametersGivesNullFallbacksAndNoAction()
        {
            // No transaction is open on the family document, so any write would throw.
            var family = new Document("Family", isFamilyDocument: true);

            // A family document refuses globals, so creating one returns null and nothing is
            // written.
            Assert.Null(family.CreateGlobalParameter("Voltage", ParameterType.ElectricalPotential, BuiltInParameterGroup.PG_DATA, 220.0));
            Assert.Null(family.FindGlobalParameter("Voltage"));
            // The getter gives back its fallback, the list is empty, and delete and set return
            // without touching the document.
            Assert.Equal(1.5, family.GetDoubleValue("Voltage", 1.5));
            Assert.Empty(family.GetAllGlobalParameters());
            family.DeleteGlobalParameter("Voltage");
            family.SetDoubleValue("Voltage", 230);
        }

        [Fact]
        public void TheTextModelReadsAndWritesTheValueClearingAFormulaAndKeepingItOnBadText()
        {
            var voltage = Global("Voltage", ParameterType.ElectricalPotential, 220.0);
            // The model shows the global's value as text: 220.0 is printed as 220, and ToString
            // gives the same text.
            var model = new GlobalParameterExtensibleModelString(voltage);
            Assert.Equal("220", model.Value);
            Assert.Equal("220", model.ToString());

            // A formula is set first, so writing through the model must clear it before the new
            // value can take effect.
            voltage.SetFormula("Mains");
            // The text 230.5 is parsed and stored as the global's double value.
            model.Value = "230.5";
            Assert.Equal("", voltage.GetFormula());
            Assert.Equal(230.5, document.GetDoubleValue("Voltage"));

            // Text that does not parse is ignored, so the stored value and the text it shows stay
            // at 230.5.
            model.Value = "high";
            Assert.Equal("230.5", model.Value);
        }

        [Fact]
        public void GlobalParameterPropertiesGiveOneTextPropertyPerGlobalParameter()
        {
            var globals = new[] { Global("Voltage", ParameterType.ElectricalPotential, 220.0), Global("Project", ParameterType.Text, "Office") };
            // The grid object takes the models and exposes them through TypeDescriptor, which is
            // how a property grid reads them.
            var grid = new GlobalParameterProperties(globals.Select(g => new GlobalParameterExtensibleModelString(g)));

            var properties = TypeDescriptor.GetProperties(grid);
            // There is one descriptor per global, named after it and kept in the order the models
            // were given.
            Assert.Equal(new[] { "Voltage", "Project" }, properties.Cast<PropertyDescriptor>().Select(p => p.Name));
            Assert.Equal(typeof(string), properties["Voltage"].PropertyType);
            // A descriptor's value is the model's text, typed as string.
            Assert.Equal("220", properties["Voltage"].GetValue(grid));

            // Writing through a descriptor passes through the model and updates the global in the
            // document.
            properties["Project"].SetValue(grid, "School");
            Assert.Equal("School", document.GetStringValue("Project"));
        }

        [Fact]
        public void ClearGlobalAssociationDissociatesSoTheParameterCanBeSetAgain()
        {
            var voltage = Global("Voltage", ParameterType.ElectricalPotential, 220.0);
            // A lone double parameter is linked to the voltage global, and the link is what blocks
            // a direct Set.
            var parameter = new Element(document).AddParameter(BuiltInParameter.RBS_ELEC_CIRCUIT_LENGTH_PARAM, StorageType.Double);
            parameter.AssociateWithGlobalParameter(voltage.Id);

            // ClearGlobalAssociation returns the same parameter, so calls can be chained.
            Assert.Same(parameter, parameter.ClearGlobalAssociation());
            // Once the link is gone, the parameter reports InvalidElementId as its global.
            Assert.Equal(ElementId.InvalidElementId, parameter.GetAssociatedGlobalParameter());
            Assert.True(parameter.Set(3.0));
            // A null parameter goes in and null comes out, with no exception.
            Assert.Null(((Parameter)null).ClearGlobalAssociation());
        }

        // Unit parameters

        [Fact]
        public void UnitParameterCreateBindsTheSharedParameterToItsCategoryUnderThePrefixedName()
        {
            // Length is bound to lighting-fixture instances; Note has Instance set to false, so it
            // is bound to the category's types.
            length.Create(document);
            new UnitParameterString { Name = "Note", Type = ParameterType.Text, Category = BuiltInCategory.OST_LightingFixtures, Instance = false }.Create(document);
            var fixture = new Element(document, BuiltInCategory.OST_LightingFixtures);

            var parameter = fixture.get_Parameter(length.Guid);
            // The created definition's name carries UtilParameter.Prefix in front of the unit
            // name.
            Assert.Equal(UtilParameter.Prefix + "Length", parameter.Definition.Name);
            Assert.Same(parameter, fixture.LookupParameter(length.Name));
            Assert.Equal(ParameterType.Length, parameter.Definition.ParameterType);
            Assert.Equal(BuiltInParameterGroup.PG_ELECTRICAL, parameter.Definition.ParameterGroup);
            // Binding is per category, so an electrical-equipment element has no Length parameter.
            Assert.Null(new Element(document, BuiltInCategory.OST_ElectricalEquipment).LookupParameter(length.Name));
            // A type parameter is missing on instances but present on an element type of the same
            // category.
            Assert.Null(fixture.LookupParameter(UtilParameter.Prefix + "Note"));
            Assert.NotNull(new ElementType(document, "Type", BuiltInCategory.OST_LightingFixtures).LookupParameter(UtilParameter.Prefix + "Note"));
        }

        [Fact]
        public void UnitParameterFactoryGetsSetsClearsAndWritesTheDefinitionsDefault()
        {
            length.Create(document);
            var fixture = new Element(document, BuiltInCategory.OST_LightingFixtures);
            // The factory reads and writes the same parameter that get_Parameter returns for
            // length.Guid.
            var factory = length.Factory(fixture);

            factory.Value = 4.0;
            Assert.Equal(4.0, fixture.get_Parameter(length.Guid).AsDouble());
            Assert.Equal(4.0, factory.Value);
            // ValueClear leaves the parameter in the cleared state, and ValueDefault then writes
            // 2.5 taken from the definition.
            factory.ValueClear();
            Assert.True(factory.IsValueClear());
            factory.ValueDefault();
            Assert.False(factory.IsValueClear());
            Assert.Equal(2.5, factory.Value);
        }

        [Fact]
        public void UnitParameterFactory2GetsSetsClearsAndWritesTheDefinitionsDefault()
        {
            length.Create(document);
            var fixture = new Element(document, BuiltInCategory.OST_LightingFixtures);
            // UnitParameterFactory2 takes the element and the definition directly, and it must
            // behave the same way Factory does.
            var factory = new UnitParameterFactory2<double>(fixture, length);

            factory.Value = 4.0;
            Assert.Equal(4.0, fixture.get_Parameter(length.Guid).AsDouble());
            Assert.Equal(4.0, factory.Value);
            factory.ValueClear();
            Assert.True(factory.IsValueClear());
            factory.ValueDefault();
            Assert.Equal(2.5, factory.Value);
        }

        [Fact]
        public void ValueDefaultWritesDefaultOfTheTypeUnlessADefinitionGivesTheValue()
        {
            length.Create(document);
            var fixture = new Element(document, BuiltInCategory.OST_LightingFixtures);
            // An ElementId parameter is given the value 5, so that resetting it to the default can
            // be seen.
            var material = fixture.AddParameter(BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM, StorageType.ElementId);
            material.Set(new ElementId(5));

            // A factory built only from a Guid has no definition, so ValueDefault writes the
            // type's default: the 4 becomes 0.
            new ParameterFactory<double>(fixture, length.Guid) { Value = 4 }.ValueDefault();
            Assert.Equal(0.0, length.Factory(fixture).Value);
            // For ElementId the reset value is InvalidElementId.
            new ParameterFactory<ElementId>(material).ValueDefault();
            Assert.Equal(ElementId.InvalidElementId, material.AsElementId());
            // Through the unit factory, the definition's 2.5 is written instead of the type's
            // default.
            length.Factory(fixture).ValueDefault();
            Assert.Equal(2.5, length.Factory(fixture).Value);
        }

        [Fact]
        public void AMissingParameterThrowsArgumentNullExceptionButFactory2KeepsANullParameter()
        {
            length.Create(document);
            // Length is bound only to lighting fixtures, so the panel has no such parameter to
            // find.
            var panel = new Element(document, BuiltInCategory.OST_ElectricalEquipment);

            // Each constructor that gets no parameter throws ArgumentNullException, whether it is
            // given null, a name, a Guid, a built-in parameter or a unit definition.
            Assert.Throws<ArgumentNullException>(() => new ParameterFactory<double>(null));
            Assert.Throws<ArgumentNullException>(() => new ParameterFactory<double>(panel, length.Name));
            Assert.Throws<ArgumentNullException>(() => new ParameterFactory<double>(panel, length.Guid));
            Assert.Throws<ArgumentNullException>(() => new BuiltInParameterFactory<string>(panel, BuiltInParameter.RBS_ELEC_PANEL_NAME));
            Assert.Throws<ArgumentNullException>(() => length.Factory(panel));

            // Factory2 keeps the null parameter instead of throwing, and ValueClear on it returns
            // quietly.
            var factory = new UnitParameterFactory2<double>(panel, length);
            Assert.Null(factory.Parameter);
            factory.ValueClear();
        }

        // ParameterWriter

        [Theory]
        [InlineData(StorageType.Integer, 2.6, 3)]
        [InlineData(StorageType.Double, "2.5", 2.5)]
        [InlineData(StorageType.String, 2.5, "2.5")]
        public void ParameterWriterConvertsTheValueToTheStorageType(StorageType storageType, object value, object expected)
        {
            // The cases cover each conversion: 2.6 rounds to 3 for Integer, the text 2.5 parses to
            // 2.5 for Double, and 2.5 becomes the text 2.5 for String.
            var parameter = new Element(document).AddParameter(BuiltInParameter.RBS_ELEC_CIRCUIT_TYPE, storageType);
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // a decimal comma must not change the text
            try
            {
                Assert.True(ParameterWriter.SetValue(parameter, value));
            }
            finally
            {
                // CurrentCulture is restored even when the write fails, so later tests on the same
                // thread do not run under de-DE.
                CultureInfo.CurrentCulture = culture;
            }
            // The value is read back outside the culture switch and compared with the converted
            // expectation.
            Assert.Equal(expected, ParameterWriter.GetValue(parameter));
        }

        [Fact]
        public void ParameterWriterWritesElementIdsAndRefusesAParameterWithoutStorage()
        {
            var element = new Element(document);
            var id = element.AddParameter(BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM, StorageType.ElementId);
            var none = element.AddParameter(BuiltInParameter.RBS_ELEC_CIRCUIT_TYPE, StorageType.None);

            // SetParameterValue finds the parameter on the element by its built-in id and stores
            // the ElementId.
            Assert.True(ParameterWriter.SetParameterValue(element, BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM, new ElementId(5)));
            Assert.Equal(new ElementId(5), ParameterWriter.GetValue(id));
            // Writing null to an ElementId parameter succeeds and stores InvalidElementId.
            Assert.True(ParameterWriter.SetValue(id, null));
            Assert.Equal(ElementId.InvalidElementId, ParameterWriter.GetValue(id));
            // A parameter with StorageType.None refuses the write by returning false, and it reads
            // back as null.
            Assert.False(ParameterWriter.SetValue(none, 1));
            Assert.Null(ParameterWriter.GetValue(none));
        }
    }
}
