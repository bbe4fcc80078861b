/*
 * Holds the compression records chosen as curve 1 and curve 2 and turns them into the test rows to
 * import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ImportASIS.Compression;
using Geolog.ViewModels.Common.ImportAsis;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis
{
    public sealed class ImportAsisCompressionResults : IStateButtonOkManager
    {
        private CompressionData _curve1;
        private CompressionData _curve2;

        public Action<bool> UpdateButtonOk { private get; set; }

        public void SetCurve1( CompressionData compressionData )
        {
            if(_curve1 == compressionData)
                return;

            _curve1 = compressionData;

            // Only curve 1 drives the OK button state, which is reported as present or absent
            // after every change of reference.
            UpdateButtonOk?.Invoke( IsCurve1Exist );
        }

        public void SetCurve2( CompressionData compressionData )
        {
            _curve2 = compressionData;
        }

        public bool IsCurve1Exist => _curve1 != null;

        public bool IsCurve2Exist => _curve2 != null;

        /// <summary>
        /// Requires curve 1 to be set.
        /// </summary>
        public DateTime Date => _curve1.DateTimeStart;

        /// <summary>
        /// Without curve 1 nothing is imported; curve 2 is optional and is passed as null when
        /// absent.
        /// </summary>
        public IEnumerable<TestCompressionResult> TestCompressions
            => _curve1 != null ? CompressImportPreparer.Prepare( _curve1.TestCompressions, _curve2?.TestCompressions ) : Enumerable.Empty<TestCompressionResult>();
    }
}
