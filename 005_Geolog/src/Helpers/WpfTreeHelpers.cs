using System.Collections.Generic;
using System.Linq;
using Geolog.AdditionalControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Geolog.Helpers
{
    /// <summary>
    /// Visual and logical tree search helpers.
    /// </summary>
    internal static class WpfTreeHelpers
    {
        /// <summary>
        /// Ищет родителя который значит дальше в иерархии.
        /// </summary>
        public static T FindVisualUiParent<T>(this FrameworkElement relElt) where T : FrameworkElement
        {
            if (relElt == null) return default(T);
            // The search starts at the parent, so the element itself is never returned even if it
            // is of type T.
            DependencyObject debugParent = VisualTreeHelper.GetParent(relElt);
            while (debugParent != null && !(debugParent is T))
            {
                debugParent = VisualTreeHelper.GetParent(debugParent);
            }
            return debugParent as T;
        }

        public static bool IsVisualUiChild(DependencyObject parent, DependencyObject child)
        {
            // Recursive depth-first check of whether the child appears anywhere below the parent.
            int childNumber = VisualTreeHelper.GetChildrenCount(parent);
            //Loop through all the children of the parent control
            for (int i = 0; i < childNumber; i++)
            {
                DependencyObject objChild1 = VisualTreeHelper.GetChild(parent, i);
                //if the parameter is the child, set the return variable to TRUE
                if (objChild1 == child)
                {
                    return true;
                }
                //if the current child is also a parent itself, call the method again to see if they parent of this one will
                // also have the parameter as a child
                if (IsVisualUiChild(objChild1, child))
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Yields every match depth-first, and keeps descending below matches.
        /// </summary>
        public static IEnumerable<T> FindVisualUiChildren<T>(this DependencyObject obj) where T : class
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                    yield return child as T;
                foreach (T childOfChild in FindVisualUiChildren<T>(child))
                {
                    yield return childOfChild;
                }
            }

        }

        /// <summary>
        /// Returns the first depth-first match, or null.
        /// </summary>
        public static T FindVisualUiChild<T>(this DependencyObject obj) where T : class
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                    return child as T;
                T childOfChild = FindVisualUiChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }

        /// <summary>
        /// Finds a Child of a given item in the visual tree. 
        /// </summary>
        /// <param name="parent">A direct parent of the queried item.</param>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="childName">x:Name or Name of child. </param>
        /// <returns>The first parent item that matches the submitted type parameter. 
        /// If not matching item can be found, a null parent is being returned.</returns>
        public static T FindVisualUiChild<T>(this DependencyObject parent, string childName)
           where T : DependencyObject
        {
            // Confirm parent and childName are valid. 
            if (parent == null) return default(T);

            // Children of type T whose name does not match are searched recursively as well.
            T foundChild = default(T);

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                var childType = child as T;
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindVisualUiChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    // If the child's name is set for search
                    if (frameworkElement == null || frameworkElement.Name != childName)
                    {
                        foundChild = FindVisualUiChild<T>(child, childName);
                        if (foundChild != null) break;
                        continue;
                    }
                    // if the child's name is of the request name
                    foundChild = (T)child;
                    break;
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }

            return foundChild;
        }

        public static IEnumerable<T> FindLogicalUiChildren<T>(this DependencyObject obj) where T : class
        {
            // Logical children may include strings and other non-DependencyObject values, and
            // those are skipped.
            var children = LogicalTreeHelper.GetChildren(obj);

            foreach (var child in children.OfType<DependencyObject>())
            {
                if (child is T)
                    yield return child as T;
                foreach (var childOfChild in FindLogicalUiChildren<T>(child).OfType<DependencyObject>())
                {
                    // Recursive results are already of type T, so this cast keeps them.
                    yield return childOfChild as T;
                }
            }
        }
       
        /// <summary>
        /// Detaches the element from a Panel, ContentControl or Decorator parent; other parent
        /// types are left unchanged.
        /// </summary>
        public static void RemoveChild(this UIElement child)
        {
            var parentElement = VisualTreeHelper.GetParent(child);
            var panel = parentElement as Panel;
            if (panel != null)
            {
                panel.Children.Remove(child);
                return;
            }
            var contenControl = LogicalTreeHelper.GetParent(child) as ContentControl;
            if (contenControl != null)
            {
                contenControl.Content = null;
                return;
            }
            var decorator = parentElement as Decorator;
            if (decorator != null)
            {
                decorator.Child = null;
            }
        }
    }
}
