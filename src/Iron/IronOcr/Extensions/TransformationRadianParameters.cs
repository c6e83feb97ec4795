/*
 * Provides a translator that prepares a transformation by having it convert its own input
 * parameters to radians.
 */
namespace IronOcr.Extensions
{
    /*
     * TransformationRadianParameters Attempts to resolve all input parameters to radians.
     */
    internal sealed class TransformationRadianParameters : DefaultTransformationParameters, ITransformationTranslator
    {
        public TransformationRadianParameters() : base() { }
        /// <summary>
        /// Explicit implementation, reachable only through an ITransformationTranslator reference.
        /// </summary>
        void ITransformationTranslator.PrepareInstance(DefaultTransformation TransformationParameter)
        {
            // A null transformation is ignored rather than raising an error.
            if(TransformationParameter == null)
            {
                return;
            }
            TransformationParameter.TranslateInputParametersToRadian();
        }
    }
}
