/*
 * Supports depth-ordered measurement collections and the shared text and date fields of point
 * objects. DepthItemsCollectionHelper finishes an item already appended to a view-model list: it
 * adds the item's model to the model collection, links the item to its parent and gives it a depth
 * one step past the deepest item. It also checks a proposed depth against the item's neighbours.
 * PointObjectVM wraps the common data of a TModel. Its setters skip unchanged values, pass
 * executor, organization and sidedness through option lists found through VMLocator, and record
 * each change with Modify using the old and new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Common.Extensions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Sybedor.Common;

namespace Geolog.ViewModels.BaseCode {

    [Serializable]
    public sealed class ArgumentEmptyException : ArgumentException {
        public ArgumentEmptyException() : base("Значение не задано.")
        {
        }
    }

    static class DepthItemsCollectionHelper {
        /// <summary>
        /// The new item must already be the last entry of vmColl. Its model is added to modelColl,
        /// the parent is set, and only then is the depth assigned.
        /// </summary>
        public static void InitNewItem<TModel, TVM>(IList<TVM> vmColl, Action<TVM> setParentCollectionAction, 
                                                    double defaultStep, ICollection<TModel> modelColl)
            where TVM : IDepth, IModel<TModel> {
            
            var step = defaultStep;
            // The maximum includes the new last item, so its current depth counts too.
            var maxDepth = vmColl.Count == 0 ? 0 : vmColl.Max(item => item.Depth);
            if (vmColl.Count > 2) {
                // Only the items before the new one must be strictly increasing. With two items
                // there is just one of them to check.
                if (!vmColl.Take(vmColl.Count - 1).IsStrictSorted((vm1, vm2) => vm1.Depth.CompareTo(vm2.Depth))) {
                    throw new GeologException("Коллекция замеров не сортирована по глубине.");
                }
            }
            // Choosing the step: one item keeps defaultStep. Two items use the first item's depth,
            // so a first item at 1.5 gives a step of 1.5. Three or more use the gap between the
            // two items before the new one, so 2.0 and 2.5 give 0.5.
            switch (vmColl.Count) {
                case 0:
                    throw new GeologException("Коллекция замеров пуста.");
                case 2:
                    var firstVM = vmColl[0];
                    step = firstVM.Depth;
                    break;
                default:
                    if (vmColl.Count >= 3) {
                        var prevVM = vmColl[vmColl.Count - 2];
                        var prevPrevVM = vmColl[vmColl.Count - 3];
                        step = Math.Round(prevVM.Depth - prevPrevVM.Depth, 2);
                    }
                    break;
            }
            // A step that IsZero treats as zero, such as a first depth of 0, falls back to
            // defaultStep.
            if (step.IsZero()) {
                step = defaultStep;
            }
            var newVM = vmColl[vmColl.Count - 1];
            modelColl.Add(newVM.Model);
            setParentCollectionAction(newVM);
            // Example: a maximum of 3.0 and a step of 0.5 give 3.5. Rounding keeps two decimals.
            newVM.Depth = Math.Round(maxDepth + step, 2);
        }

        /// <summary>
        /// A depth must be positive and lie strictly between its neighbours, which keeps the
        /// collection strictly sorted. The first item has no lower neighbour.
        /// </summary>
        public static bool CanSetDepth<T>(T itemVM, double value, IList<T> vmColl) where T : IDepth {
            if (value <= 0) {
                return false;
            }
            var vmIndex = vmColl.IndexOf(itemVM);
            if (vmIndex < 0) {
                // An item missing from the list throws, rather than being reported as a rejected
                // value.
                throw new InvalidOperationException();
            }
            // Example: neighbours at 1.0 and 2.0 allow 1.5 but reject 1.0 and 2.0. The last item
            // has no upper bound.
            if ((vmIndex == 0 || value > vmColl[vmIndex - 1].Depth) && 
                (vmColl.Count <= vmIndex + 1 || value < vmColl[vmIndex + 1].Depth)) {
                return true;
            }
            return false;
        }
    }

    public abstract class PointObjectVM<TModel, TData> : BaseItemVM<TModel>
        where TModel : PointObject<TData>, CommonModel.INamedObject
        where TData : PointObjectCommonData, new() {

        /// <summary>
        /// Read through the global locator on every access, not cached.
        /// </summary>
        private static OtherOptionsVM OtherOptionsVM {
            get { return VMLocator.GlobalStatic.Options.Other; }
        }

        protected PointObjectVM(TModel dataObject, ICollectionViewModel parentCollVM) : base(dataObject, parentCollVM) {
        }

        protected override string NameFieldTitle {
            get { return "Номер"; }
        }

        public string Executors {
            get { return DataObject.Executors; }
            set {
                // Null is ignored, so Executors, Organization and Sidedness cannot be cleared
                // through their setters. Notes and Date accept null.
                if (value == null || DataObject.Executors == value) {
                    return;
                }
                var prevVal = DataObject.Executors;
                // The stored value is whatever the option list's SetValue returns, which may
                // differ from value. Modify therefore records the stored result, not the input.
                DataObject.Executors = OtherOptionsVM.Executors.SetValue(DataObject.Executors, value);
                Modify(() => Executors, prevVal, DataObject.Executors);
            }
        }

        public string Notes {
            get { return DataObject.Notes; }
            set {
                if (DataObject.Notes == value) {
                    return;
                }
                var prevVal = DataObject.Notes;
                DataObject.Notes = value;
                Modify(() => Notes, prevVal, value);
            }
        }

        public string Organization {
            get { return DataObject.Organization; }
            set {
                if (value == null || DataObject.Organization == value) {
                    return;
                }
                var prevVal = DataObject.Organization;
                DataObject.Organization = OtherOptionsVM.Organizations.SetValue(DataObject.Organization, value);
                Modify(() => Organization, prevVal, DataObject.Organization);
            }
        }

        public virtual string Sidedness {
            get { return DataObject.Sidedness; }
            set {
                if (value == null || DataObject.Sidedness == value) {
                    return;
                }
                var prevVal = DataObject.Sidedness;
                DataObject.Sidedness = OtherOptionsVM.Sidedness.SetValue(DataObject.Sidedness, value);
                Modify(() => Sidedness, prevVal, DataObject.Sidedness);
            }
        }

        public virtual DateTime? Date {
            get { return DataObject.Date; }
            set {
                if (DataObject.Date == value) {
                    return;
                }
                var prevValue = DataObject.Date;
                DataObject.Date = value;
                // A change to or from null is recorded like any other change.
                Modify(() => Date, prevValue, value);
            }
        }

        /// <summary>
        /// The base rules come first. Each XMLValidationRule is keyed by its property name, so the
        /// IDataErrorInfo indexer reports it for that field.
        /// </summary>
        protected override List<BaseRule> CreateRules() {
            var rules = base.CreateRules();
            rules.Add(new XMLValidationRule(CommonHelpers.GetInstancePropertyName(() => Executors), "Исполнители",
                                            () => Executors));
            rules.Add(new XMLValidationRule(CommonHelpers.GetInstancePropertyName(() => Notes), "Примечания", () => Notes));
            rules.Add(new XMLValidationRule(CommonHelpers.GetInstancePropertyName(() => Organization), "Организация",
                                            () => Organization));
            rules.Add(new XMLValidationRule(CommonHelpers.GetInstancePropertyName(() => Sidedness), "Сторонность", () => Sidedness));
            return rules;
        }
    }
}
