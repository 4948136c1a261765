/*
 * Stand-in for Revit's Document and Transaction: an in-memory model holding elements by id. Every
 * change to the model goes through Document.Write, which throws when no transaction is open, as
 * Revit does, and records how to undo the change, so Transaction.RollBack undoes what was written
 * since Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();
        private readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();
        private List<Action> undo;
        private int nextId = 1;
        private Units units = new Units();

        public Document(string title = "Project", bool isFamilyDocument = false)
        {
            IsFamilyDocument = isFamilyDocument;
            Settings = new Settings(this);
            ParameterBindings = new BindingMap(this);
        }

        public bool IsFamilyDocument { get; }
        public bool IsModifiable => undo != null;
        public Settings Settings { get; }
        public BindingMap ParameterBindings { get; }
        /// <summary>Set through UIDocument.ActiveView, as in Revit.</summary>
        public View ActiveView { get; internal set; }

        public Units GetUnits() => new Units(units);

        public void SetUnits(Units value)
        {
            var old = units;
            Write(() => units = old);
            units = new Units(value);
        }

        public Element GetElement(ElementId id)
        {
            if (id == null) return null;
            elements.TryGetValue(id.IntegerValue, out var element);
            return element;
        }

        /// <summary>Deletes the element and the elements owned by it (the annotations of a view).</summary>
        public ICollection<ElementId> Delete(ElementId id)
        {
            if (GetElement(id) == null) throw new ArgumentException("The element does not exist in this document.");
            var deleted = elements.Values.Where(e => e.Id == id || e.OwnerViewId == id).ToList();
            foreach (var element in deleted)
            {
                Write(() => elements[element.Id.IntegerValue] = element);
                elements.Remove(element.Id.IntegerValue);
            }
            return deleted.Select(e => e.Id).ToList();
        }

        internal IEnumerable<Element> Elements => elements.Values;

        internal ElementId Add(Element element)
        {
            var id = new ElementId(nextId++);
            Write(() => elements.Remove(id.IntegerValue));
            elements[id.IntegerValue] = element;
            return id;
        }

        internal Category GetCategory(BuiltInCategory category)
        {
            if (category == BuiltInCategory.INVALID) return null;
            if (!categories.TryGetValue(category, out var value))
                categories[category] = value = new Category(category);
            return value;
        }

        /// <summary>Checks that a transaction is open and keeps the undo step of a change.</summary>
        internal void Write(Action undoStep)
        {
            if (undo == null)
                throw new InvalidOperationException("Attempt to modify the model outside of a transaction.");
            undo.Add(undoStep);
        }

        internal void Begin()
        {
            if (undo != null) throw new InvalidOperationException("A transaction is already open in this document.");
            undo = new List<Action>();
        }

        internal void End(bool commit)
        {
            var steps = undo;
            undo = null;
            if (commit) return;
            for (int i = steps.Count - 1; i >= 0; i--) steps[i]();
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public Transaction(Document document, string name = "")
        {
            this.document = document;
        }

        public TransactionStatus Start()
        {
            document.Begin();
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => Finish(true);

        public TransactionStatus RollBack() => Finish(false);

        private TransactionStatus Finish(bool commit)
        {
            if (status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            document.End(commit);
            return status = commit ? TransactionStatus.Committed : TransactionStatus.RolledBack;
        }

        /// <summary>A transaction left open is rolled back when disposed, as in Revit.</summary>
        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }
    }

    /// <summary>The document's settings; ElectricalSetting holds its wire types.</summary>
    public class Settings
    {
        internal Settings(Document document)
        {
            ElectricalSetting = new ElectricalSetting(document);
        }

        public ElectricalSetting ElectricalSetting { get; }
    }
}
