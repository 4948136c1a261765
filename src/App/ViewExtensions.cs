/*
 * Finds, creates, fills and switches views in a Revit document and its UI. A drafting view is
 * looked up by exact name; only when none exists is one created with fixed settings, given two
 * string parameter values and then named. Other helpers delete one category's elements from a
 * view, check the main window title, resolve a dependent view to its primary, and change or close
 * open views, mostly swallowing API errors.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Resources;

namespace App
{
    internal static class ViewExtensions
    {
        /// <summary>
        /// Returns false when the process has no main window title; otherwise returns true when the
        /// title lacks the view's title.
        /// </summary>
        public static bool IsViewNotInWindowTitle(this View view)
        {
            string title = Process.GetCurrentProcess().MainWindowTitle;
            if (string.IsNullOrEmpty(title)) return false;
            return !title.Contains(view.Title);
        }

        /// <summary>
        /// A non-dependent view has no primary, so the lookup finds no View and the view itself is
        /// returned.
        /// </summary>
        public static View GetPrimaryView(this View view)
        {
            var primaryViewId = view.GetPrimaryViewId();
            if (view.Document.GetElement(primaryViewId) is View primaryView) return primaryView;
            return view;
        }

        public static View FindOrCreateDraftingView(this Document document, string name)
        {
            // The name match is exact and case-sensitive, and the first of several same-named
            // drafting views wins. Creating a view needs an open transaction.
            View view = (from draftingView in new FilteredElementCollector(document).OfClass(typeof(ViewDrafting)).Cast<View>() where draftingView.Name.Equals(name) select draftingView).FirstOrDefault();
            if (view == null)
            {
                view = document.CreateDraftingView();
                view.SetLeadingStringParameters(StringTable.GetString87(), StringTable.GetString50());
                view.Name = name;
            }
            return view;
        }

        public static View CreateDraftingView(this Document document, ViewDiscipline discipline = ViewDiscipline.Electrical, ViewDetailLevel detailLevel = ViewDetailLevel.Coarse)
        {
            // First throws when the document holds no drafting view type.
            ViewFamilyType viewFamilyType = new FilteredElementCollector(document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().First(type => type.ViewFamily == ViewFamily.Drafting);
            ViewDrafting viewDrafting = ViewDrafting.Create(document, viewFamilyType.Id);
            // The template is cleared so it can't override the discipline, scale and detail level
            // set next. A scale of 50 gives 1:50.
            viewDrafting.ViewTemplateId = ElementId.InvalidElementId;
            viewDrafting.Discipline = discipline;
            viewDrafting.Scale = 50;
            viewDrafting.DetailLevel = detailLevel;
            // The crop box spans 200 by 200 internal feet around the origin and 100 feet in depth.
            BoundingBoxXYZ cropBox = new BoundingBoxXYZ();
            cropBox.Max = new XYZ(100, 100, 0.5 * 100);
            cropBox.Min = new XYZ(-100, -100, -0.5 * 100);
            viewDrafting.CropBox = cropBox;
            return viewDrafting;
        }

        public static void DeleteElementsOfCategory(this View view, BuiltInCategory category = BuiltInCategory.OST_GenericAnnotation)
        {
            Document document = view.Document;
            // The elements are copied into a list first, so the document isn't changed while the
            // collector is being walked.
            IList<Element> elements = (from element in new FilteredElementCollector(document, view.Id).OfCategory(category).Cast<Element>() select element).ToList();
            foreach (Element element in elements)
            {
                document.Delete(element.Id);
            }
        }

        /// <summary>
        /// Writes first to the first string parameter that passes IsGreaterThanInvalid, in
        /// ParametersMap order, and second to the next one. Later string parameters are counted but
        /// left alone.
        /// </summary>
        public static void SetLeadingStringParameters(this View view, string first = "zalrator", string second = "zalrator")
        {
            int index = 0;
            foreach (Parameter parameter in view.ParametersMap)
            {
                try
                {
                    if (parameter.Id.IsGreaterThanInvalid())
                    {
                        if (parameter.StorageType.Equals(StorageType.String))
                        {
                            if (index == 0)
                            {
                                parameter.Set(first);
                            }
                            else if (index == 1)
                            {
                                parameter.Set(second);
                            }
                            // This line is reached only when Set doesn't throw, so after a
                            // throwing parameter the same value goes to the next string parameter.
                            index++;
                        }
                    }
                }
                catch { }
            }
        }

        public static void SetActiveView(this UIDocument uiDocument, View view)
        {
            try
            {
                // A failed activation is swallowed, and the current view stays active.
                uiDocument.ActiveView = view;
            }
            catch { }
        }

        public static void ActivateViewAndCloseTabs(this UIDocument uiDocument, View view)
        {
            try
            {
                // Requests the switch, then closes every open UI view whose id matches the given
                // view. An exception ends the loop without notice.
                uiDocument.RequestViewChange(view);
                foreach (UIView uiView in uiDocument.GetOpenUIViews())
                {
                    if (uiView.ViewId == view.Id)
                    {
                        uiView.Close();
                    }
                }
            }
            catch { }
        }
    }
}
