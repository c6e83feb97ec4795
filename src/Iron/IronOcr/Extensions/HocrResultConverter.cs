/*
 * Turns an hOCR document into an OcrResult through one of two conversion models, which differ only
 * in model type and follow the same flow. Each converter asks the service locator for an
 * IConversionMonitor. If there is none, the model reads pages through the inherited PageReader
 * directly. If there is one, that reader is wrapped and tagged with an operation id, and the
 * monitor is told when the conversion starts and how it ended.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class TesseractHocrToPageResultConverter : HocrToPageResultConverter
    {
        public override OcrResult Convert(string fileName, HocrDocument hocrResults, Type pageType, object settings)
        {
            var convertingModel = new TesseractHocrConversion();

            convertingModel.Hocr = hocrResults;

            // A null lookup result selects the unmonitored path below.
            var monitor = (IConversionMonitor)ServiceLocator.Current.GetService(typeof(IConversionMonitor));

            if (monitor != null)
            {
                return ConvertMonitored(convertingModel, monitor, fileName, pageType, settings);
            }

            // The reader is assigned only on this path because ConvertMonitored installs its own
            // wrapped reader instead.
            convertingModel.Reader = PageReader;

            return convertingModel.Convert(fileName, pageType, settings);
        }

        private OcrResult ConvertMonitored(TesseractHocrConversion convertingModel, IConversionMonitor monitor, string fileName, Type pageType, object settings)
        {
            // The returned operation id links the wrapped reader's activity and the final end or
            // fail report to this one conversion.
            string operation = monitor.BeginConversion(fileName);

            convertingModel.Reader = new MonitoredPageReader(PageReader, operation);

            try
            {
                OcrResult result = convertingModel.Convert(fileName, pageType, settings);

                // A null result is returned without any EndConversion or FailConversion call, so
                // the monitor sees no outcome for it.
                if (result != null)
                {
                    monitor.EndConversion(operation, result);
                }

                return result;
            }
            catch (Exception ex)
            {
                monitor.FailConversion(operation, ex);
                // A bare throw rethrows the exception with its original stack trace after the
                // failure is reported.
                throw;
            }
        }
    }

    /// <summary>
    /// Works the same as the converter above, but uses the OcrXv1 conversion model.
    /// </summary>
    internal sealed class TesseractOcrXv1HocrToPageResultConverter : HocrToPageResultConverter
    {
        public override OcrResult Convert(string fileName, HocrDocument hocrResults, Type pageType, object settings)
        {
            var convertingModel = new TesseractOcrXv1HocrConversion();

            var monitor = (IConversionMonitor)ServiceLocator.Current.GetService(typeof(IConversionMonitor));

            convertingModel.Hocr = hocrResults;

            if (monitor != null)
            {
                return ConvertMonitored(convertingModel, monitor, fileName, pageType, settings);
            }

            convertingModel.Reader = PageReader;

            return convertingModel.Convert(fileName, pageType, settings);
        }

        private OcrResult ConvertMonitored(TesseractOcrXv1HocrConversion convertingModel, IConversionMonitor monitor, string fileName, Type pageType, object settings)
        {
            string operation = monitor.BeginConversion(fileName);

            // The wrapped reader carries the operation id, so the monitor can attribute page reads
            // to this conversion.
            convertingModel.Reader = new MonitoredPageReader(PageReader, operation);

            try
            {
                OcrResult result = convertingModel.Convert(fileName, pageType, settings);

                if (result != null)
                {
                    monitor.EndConversion(operation, result);
                }

                return result;
            }
            catch (Exception ex)
            {
                // The exception is reported under the same operation id before it goes on to the
                // caller.
                monitor.FailConversion(operation, ex);
                throw;
            }
        }
    }

}
