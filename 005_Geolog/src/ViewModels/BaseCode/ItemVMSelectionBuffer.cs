/*
 * Holds a single process-wide list of sender and property-change-argument pairs, reached through
 * the static Instance. Callers Add pairs, read them through Data and Clear the list. Data returns
 * the live list, not a copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Geolog.ViewModels.BaseCode {
    sealed class ItemVMSelectionBuffer {
        static readonly ItemVMSelectionBuffer InstanceInternal = new ItemVMSelectionBuffer();
        List<Tuple<object, PropertyChangedEventArgs>> _buffer = new List<Tuple<object, PropertyChangedEventArgs>>();

        /// <summary>
        /// The private constructor leaves Instance as the only object.
        /// </summary>
        ItemVMSelectionBuffer() {
        }

        public void Add(object obj, PropertyChangedEventArgs e) {
            _buffer.Add(Tuple.Create(obj, e));
        }

        public List<Tuple<object, PropertyChangedEventArgs>> Data {
            get { return _buffer; }
        }

        public void Clear() {
            _buffer.Clear();
        }

        public static ItemVMSelectionBuffer Instance {
            get { return InstanceInternal; }
        }
    }
}
