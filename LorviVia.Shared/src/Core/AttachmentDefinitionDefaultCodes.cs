/*
 * String codes for the default attachment definitions, one constant for each kind of document an
 * application can carry, including uploads, generated forms and a merged attachment. Because these
 * are const, their values are copied into each assembly that uses them at compile time. Changing a
 * value therefore needs a rebuild of every dependent project. Stored codes that were saved under
 * the old value will also no longer match.
 */
namespace LorviVia.Shared.Core;

public static class AttachmentDefinitionDefaultCodes
{
    public const string APPLICATION_REQUEST = "ApplicationRequest";
    public const string APPLICATION_FORM = "ApplicationForm";
    public const string EVALUATION_FORM = "EvaluationForm"; 
    public const string DECLARATION_PROHIBITION_ACTIVITY = "DeclarationOfProhibitionOfActivity";
    public const string PROJECT_FILE = "ProjectFile";
    public const string TRADE_REGISTRY_JOURNAL = "TradeRegistryJournal";
    public const string TRADE_REGISTRY_CERTIFICATE = "TradeRegistryCertificate";
    public const string OPERATING_CERTIFICATE = "OperatingCertificate";
    public const string TAX_PLATE = "TaxPlate";
    public const string PARTNERSHIP_CERTIFICATE = "PartnershipCertificate";
    public const string SIGNATURE_CIRCULAR = "SignatureCircular";
    public const string LAND_REGISTER = "LandRegister";
    public const string APPLICATION_SKETCH = "ApplicationSketch";
    public const string CHAMBER_REGISTRATION = "ChamberRegistration";
    public const string SINGLE_LINE_SCHEME = "SingleLineScheme";
    public const string RECEIPT = "Receipt";
    public const string ELECTRICITY_BILL = "ElectricityBill";
    public const string ADDITIONAL_DOCUMENTS = "AdditionalDocuments";
    public const string MERGED_ATTACHMENT = "MergedAttachment";
    public const string EPDK_BOARD_DECISION = "EpdkBoardDecision";
}
