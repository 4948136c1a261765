/*
 * Stand-in for Revit's FilteredElementCollector and element filters: each call narrows the
 * document's elements for real (by category, by class, by element type, by filter), and the
 * (document, viewId) form starts from the elements owned by that view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Narrows a document's elements lazily: each filter call adds a Where to the same collector
    /// and returns it.
    /// </summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;

        /// <summary>
        /// A collector with no filter applied yields every element when enumerated here, unlike
        /// Revit, which throws.
        /// </summary>
        public FilteredElementCollector(Document document)
        {
            elements = document.Elements;
        }

        public FilteredElementCollector(Document document, ElementId viewId)
        {
            elements = document.Elements.Where(e => e.OwnerViewId == viewId);
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));

        public FilteredElementCollector OfClass(Type type) => Narrow(type.IsInstanceOfType);

        public FilteredElementCollector WhereElementIsNotElementType() => Narrow(e => !(e is ElementType));

        public FilteredElementCollector WherePasses(ElementFilter filter) => Narrow(filter.PassesElement);

        public IList<Element> ToElements() => elements.ToList();

        public ICollection<ElementId> ToElementIds() => elements.Select(e => e.Id).ToList();

        public IEnumerator<Element> GetEnumerator() => elements.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private FilteredElementCollector Narrow(Func<Element, bool> predicate)
        {
            elements = elements.Where(predicate);
            return this;
        }
    }

    public abstract class ElementFilter
    {
        public abstract bool PassesElement(Element element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly ElementId categoryId;

        public ElementCategoryFilter(ElementId categoryId) { this.categoryId = categoryId; }
        public ElementCategoryFilter(BuiltInCategory category) : this(new ElementId(category)) { }

        public override bool PassesElement(Element element) => element.Category?.Id == categoryId;
    }

    /// <summary>Passes elements whose bounding box meets the outline.</summary>
    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        private readonly Outline outline;

        public BoundingBoxIntersectsFilter(Outline outline) { this.outline = outline; }

        public override bool PassesElement(Element element)
        {
            var box = element.get_BoundingBox(null);
            return box != null && outline.Intersects(new Outline(box.Min, box.Max), 0);
        }
    }
}
