/*
 * Finds an element to give focus to inside a container by descending the visual tree.
 * GetFromParent takes the first focusable, enabled and, for framework elements, visible descendant
 * of the current element, and repeats from there until none is found. The depth-first walk does
 * not enter elements that are focus scopes, so their subtrees are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Geolog.Helpers
{
    internal static class FirstFocusableElement
    {
        /// <summary>
        /// Получить первый фокусируемый элемент методом поиска в глубину по третему родителей.
        /// Первый ребенок с первым ребенком обходится до ребенка без ребенка.
        /// </summary>
        /// <param name="parentElement"></param>
        /// <returns></returns>
        public static IInputElement GetFromParent(IInputElement parentElement)
        {
            // If the parent has no qualifying descendant, null is returned; the parent itself is
            // never returned.
            IInputElement rElement = GetFirstFocusableChild(parentElement);
            IInputElement ruElementFirst = rElement;
            // For example, a focusable UserControl containing a TextBox: the first pass finds the
            // UserControl, the second finds the TextBox, and the third finds nothing, so the
            // TextBox is returned.
            while (ruElementFirst != null)
            {
                rElement = ruElementFirst;
                ruElementFirst = GetFirstFocusableChild(ruElementFirst);
            }
            return rElement;
        }

        private static IInputElement GetFirstFocusableChild(IInputElement parentElement)
        {
            // An input that is not a DependencyObject gives null.
            var dependencyObject = parentElement as DependencyObject;
            if (dependencyObject != null)
            {
                var firstOrDefault = EnumerateVisualTree(dependencyObject, element => !FocusManager.GetIsFocusScope(element))
                    .Select(node => new
                    {
                        Node = node,
                        inputElement = node as IInputElement
                    })
                    .Where(b => b.inputElement != null && b.inputElement.Focusable && b.inputElement.IsEnabled && (!(b.inputElement is FrameworkElement) || ((FrameworkElement)b.inputElement).IsVisible))
                    .Select(b => b.inputElement)
                    .FirstOrDefault();
                return firstOrDefault;
            }
            return null;
        }
        private static IEnumerable<T> EnumerateVisualTree<T>(T visualParent, Predicate<T> isNotFocusScope) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visualParent); i++)
            {
                var child = VisualTreeHelper.GetChild(visualParent, i) as T;
                // A child for which the predicate is false, meaning a focus scope, is neither
                // yielded nor descended into; with a null predicate nothing is yielded at all.
                if (child != null && isNotFocusScope != null && isNotFocusScope(child))
                {
                    yield return child;
                    foreach (T node in EnumerateVisualTree(child, isNotFocusScope))
                        yield return node;
                }
            }
        }
    }
}
