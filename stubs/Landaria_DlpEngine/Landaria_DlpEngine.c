/*
 * Stand-in for the vendor's native DLP engine (Landaria_DlpEngine.dll), which cannot be had here.
 * It exports the entry points that src/ZenlaLio/Landaria_DlpEngine.cs imports. No licence key
 * is valid: Landaria_DLP_Initialize refuses every key, so the engine is never initialised and every
 * other entry point answers that the library is not initialised.
 *
 * Built by the analyzer's project (src/Talrarel.Analyzer.Console) with:
 *   cc -shared -fPIC -o Landaria_DlpEngine.dll Landaria_DlpEngine.c
 */
#include <stddef.h>
#include <stdint.h>

#define LANDARIA_E_LIBRARY_NOT_INITIALIZED (-120)
#define LANDARIA_E_INVALID_LICENSE_KEY (-130)

typedef int32_t (*Landaria_PolicyLoaderFn)(const char *tenantId, const char *policyId, uint8_t *policyBuf, size_t *policyBufSize);
typedef int32_t (*Landaria_ClassificationRuleLoaderFn)(const char *tenantId, const char *ruleId, uint8_t *rulePackBuf, size_t *rulePackBufSize);

int32_t Landaria_DLP_Initialize(const char *licenseKey, void *loggingOptions,
    Landaria_PolicyLoaderFn policyLoader, Landaria_ClassificationRuleLoaderFn classificationRuleLoader)
{
    return LANDARIA_E_INVALID_LICENSE_KEY;
}

int32_t Landaria_DLP_Uninitialize(void *uninitOptions)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_GetEngineVersion(char *version, size_t versionSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_GetClassificationInfo(const char *tenantId, const char *classificationRuleIds, const char *langCode,
    uint8_t *informationBuf, size_t *informationBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Evaluate_File(const char *tenantId, const char *policyId, const char *fileToEvaluate,
    const uint8_t *evaluationContextXml, size_t evaluationContextXmlSize,
    uint8_t *resultBuf, size_t *resultBufSize, void *evaluationOptions)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Evaluate_Buffer(const char *tenantId, const char *policyId,
    const uint8_t *bufferToEvaluate, size_t bufferToEvaluateSize,
    const uint8_t *evaluationContextXml, size_t evaluationContextXmlSize,
    uint8_t *resultBuf, size_t *resultBufSize, void *evaluationOptions)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Push_Begin(const char *tenantId, const char *policyId, size_t *sessionId, void *evaluationOptions)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Push_Data(size_t *sessionId, const uint8_t *buffer, size_t bufferSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Push_Evaluate(size_t *sessionId, const uint8_t *evaluationContextXml, size_t evaluationContextXmlSize,
    uint8_t *resultBuf, size_t *resultBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Push_End(size_t *sessionId)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Generate_Document_Similarity_Classification_Rule(const char *classificationRuleId,
    uint8_t defaultSimilarityThreshold, const uint8_t *name, size_t nameSize,
    const uint8_t *description, size_t descriptionSize, const char *langCode,
    const uint8_t *bufferToFingerprint, size_t bufferToFingerprintSize, int32_t algorithm,
    void *fingerprintingOptions, uint8_t *rulePackBuf, size_t *rulePackBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Prepare_Data(uint8_t *buffer, size_t *dataSize, size_t bufferSize, int32_t prepDataFlags)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Verify_Regex(const uint8_t *regex, size_t regexSize, int32_t regexFlags,
    size_t maxRegexMatches, size_t maxEvaluationTime, const uint8_t *testData, size_t testDataSize,
    uint8_t *resultBuf, size_t *resultBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Unload_Policy(const char *tenantId, const char *policyId)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Unload_All_Policies(void)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Unload_Classification_Rules_For_Tenant(const char *tenantId)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Unload_Classification_Rules_For_Policy(const char *tenantId, const char *policyId)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Utils_Load_Policy_From_File(const char *tenantId, const char *policyId,
    uint8_t *policyBuf, size_t *policyBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_Utils_Load_Classification_Rule_From_File(const char *tenantId, const char *classificationRuleId,
    uint8_t *rulePackBuf, size_t *rulePackBufSize)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}

int32_t Landaria_DLP_InitializeEvaluationOptions(void *evaluationOptions)
{
    return LANDARIA_E_LIBRARY_NOT_INITIALIZED;
}
