/*
 * Lets managed code ask a Java document reader results object for a text field value, and lets
 * Java calls reach a managed override of that lookup. Going from managed code to Java, three int
 * codes (a visual field type, a language identifier and a result source) are packed into JNI
 * arguments. The Java method is then invoked virtually on the wrapped instance, and the Java
 * string it returns is turned into a .NET string. Going from Java to managed code, the runtime
 * asks the handler method for a cached delegate. That delegate finds the managed wrapper for the
 * Java object, calls the four-argument overload with its extra boolean, and returns the result as
 * a new Java string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Documentreader.Api.Results
{
    public partial class DocumentReaderResults
    {
        /// <summary>
        /// Register ties this method to the Java name getTextFieldValueByType and the JNI signature
        /// (III)Ljava/lang/String;, meaning three ints in and a java.lang.String out. The third
        /// string names the connector handler that the binding runtime looks for when a managed
        /// subclass overrides this virtual method. The IntDef annotations on the parameters list
        /// the named constants each int is meant to carry. The body below never checks the values
        /// against those lists, so any int, including zero or one outside every list, is passed
        /// unchanged to Java, and the Java side decides what it returns.
        /// </summary>
        [Register ("getTextFieldValueByType", "(III)Ljava/lang/String;", "GetGetTextFieldValueByType_IIIHandler")]
        public unsafe virtual string GetTextFieldValueByType (
            [IntDef (Type = "Com.Lorbevel.Documentreader.Api.Enums.EVisualFieldType", Fields = new string [] {
                "FtDocumentClassCode", "FtIssuingStateCode", "FtDocumentNumber", "FtDateOfExpiry", "FtDateOfIssue", "FtDateOfBirth", "FtPlaceOfBirth", "FtPersonalNumber", "FtSurname", "FtGivenNames",
                "FtMothersName", "FtNationality", "FtSex", "FtHeight", "FtWeight", "FtEyesColor", "FtHairColor", "FtAddress", "FtDonor", "FtSocialSecurityNumber",
                "FtDlClass", "FtDlEndorsed", "FtDlRestrictionCode", "FtDlUnder21Date", "FtAuthority", "FtSurnameAndGivenNames", "FtNationalityCode", "FtPassportNumber", "FtInvitationNumber", "FtVisaId",
                "FtVisaClass", "FtVisaSubClass", "FtMrzString1", "FtMrzString2", "FtMrzString3", "FtMrzType", "FtOptionalData", "FtDocumentClassName", "FtIssuingStateName", "FtPlaceOfIssue",
                "FtDocumentNumberChecksum", "FtDateOfBirthChecksum", "FtDateOfExpiryChecksum", "FtPersonalNumberChecksum", "FtFinalChecksum", "FtPassportNumberChecksum", "FtInvitationNumberChecksum", "FtVisaIdChecksum", "FtSurnameAndGivenNamesChecksum", "FtVisaValidUntilChecksum",
                "FtOther", "FtMrzStrings", "FtNameSuffix", "FtNamePrefix", "FtDateOfIssueChecksum", "FtDateOfIssueCheckDigit", "FtDocumentSeries", "FtRegCertRegNumber", "FtRegCertCarModel", "FtRegCertCarColor",
                "FtRegCertBodyNumber", "FtRegCertCarType", "FtRegCertMaxWeight", "FtRegCertWeight", "FtAddressArea", "FtAddressState", "FtAddressBuilding", "FtAddressHouse", "FtAddressFlat", "FtPlaceOfRegistration",
                "FtDateOfRegistration", "FtResidentFrom", "FtResidentUntil", "FtAuthorityCode", "FtPlaceOfBirthArea", "FtPlaceOfBirthStateCode", "FtAddressStreet", "FtAddressCity", "FtAddressJurisdictionCode", "FtAddressPostalCode",
                "FtDocumentNumberCheckDigit", "FtDateOfBirthCheckDigit", "FtDateOfExpiryCheckDigit", "FtPersonalNumberCheckDigit", "FtFinalCheckDigit", "FtPassportNumberCheckDigit", "FtInvitationNumberCheckDigit", "FtVisaIdCheckDigit", "FtSurnameAndGivenNamesCheckDigit", "FtVisaValidUntilCheckDigit",
                "FtPermitDlClass", "FtPermitDateOfExpiry", "FtPermitIdentifier", "FtPermitDateOfIssue", "FtPermitRestrictionCode", "FtPermitEndorsed", "FtIssueTimestamp", "FtNumberOfDuplicates", "FtMedicalIndicatorCodes", "FtNonResidentIndicator",
                "FtVisaType", "FtVisaValidFrom", "FtVisaValidUntil", "FtDurationOfStay", "FtNumberOfEntries", "FtDay", "FtMonth", "FtYear", "FtUniqueCustomerIdentifier", "FtCommercialVehicleCodes",
                "FtAkaDateOfBirth", "FtAkaSocialSecurityNumber", "FtAkaSurname", "FtAkaGivenNames", "FtAkaNameSuffix", "FtAkaNamePrefix", "FtMailingAddressStreet", "FtMailingAddressCity", "FtMailingAddressJurisdictionCode", "FtMailingAddressPostalCode",
                "FtAuditInformation", "FtInventoryNumber", "FtRaceEthnicity", "FtJurisdictionVehicleClass", "FtJurisdictionEndorsementCode", "FtJurisdictionRestrictionCode", "FtFamilyName", "FtGivenNamesRus", "FtVisaIdRus", "FtFathersName",
                "FtFathersNameRus", "FtSurnameAndGivenNamesRus", "FtPlaceOfBirthRus", "FtAuthorityRus", "FtIssuingStateCodeNumeric", "FtNationalityCodeNumeric", "FtEnginePower", "FtEngineVolume", "FtChassisNumber", "FtEngineNumber",
                "FtEngineModel", "FtVehicleCategory", "FtIdentityCardNumber", "FtControlNo", "FtParrentsGivenNames", "FtSecondSurname", "FtMiddleName", "FtRegCertVin", "FtRegCertVinCheckDigit", "FtRegCertVinChecksum",
                "FtLine1CheckDigit", "FtLine2CheckDigit", "FtLine3CheckDigit", "FtLine1Checksum", "FtLine2Checksum", "FtLine3Checksum", "FtRegCertRegNumberCheckDigit", "FtRegCertRegNumberChecksum", "FtRegCertVehicleItsCode", "FtCardAccessNumber",
                "FtMaritalStatus", "FtCompanyName", "FtSpecialNotes", "FtSurnameOfSpose", "FtTrackingNumber", "FtBookletNumber", "FtChildren", "FtCopy", "FtSerialNumber", "FtDossierNumber",
                "FtAkaSurnameAndGivenNames", "FtTerritorialValidity", "FtMrzStringsWithCorrectCheckSums", "FtDlCdlRestrictionCode", "FtDlUnder18Date", "FtDlRecordCreated", "FtDlDuplicateDate", "FtDlIssType", "FtMilitaryBookNumber", "FtDestination",
                "FtBloodGroup", "FtSequenceNumber", "FtRegCertBodyType", "FtRegCertCarMark", "FtTransactionNumber", "FtAge", "FtFolioNumber", "FtVoterKey", "FtAddressMunicipality", "FtAddressLocation",
                "FtSection", "FtOcrNumber", "FtFederalElections", "FtReferenceNumber", "FtOptionalDataChecksum", "FtOptionalDataCheckDigit", "FtVisaNumber", "FtVisaNumberChecksum", "FtVisaNumberCheckDigit", "FtVoter",
                "FtPreviousType", "FtFieldFromMrz", "FtCurrentDate", "FtStatusDateOfExpiry", "FtBanknoteNumber", "FtCscCode", "FtArtisticName", "FtAcademicTitle", "FtAddressCountry", "FtAddressZipcode",
                "FtEIdResidencePermit1", "FtEIdResidencePermit2", "FtEIdPlaceOfBirthStreet", "FtEIdPlaceOfBirthCity", "FtEIdPlaceOfBirthState", "FtEIdPlaceOfBirthCountry", "FtEIdPlaceOfBirthZipcode", "FtCdlClass", "FtDlUnder19Date", "FtWeightPounds",
                "FtLimitedDurationDocumentIndicator", "FtEndorsementExpirationDate", "FtRevisionDate", "FtComplianceType", "FtFamilyNameTruncation", "FtFirstNameTruncation", "FtMiddleNameTruncation", "FtExamDate", "FtOrganization", "FtDepartment",
                "FtPayGrade", "FtRank", "FtBenefitsNumber", "FtSponsorService", "FtSponsorStatus", "FtSponsor", "FtRelationship", "FtUscis", "FtCategory", "FtConditions",
                "FtIdentifier", "FtConfiguration", "FtDiscretionaryData", "FtLine1OptionalData", "FtLine2OptionalData", "FtLine3OptionalData", "FtEqvCode", "FtAltCode", "FtBinaryCode", "FtPseudoCode",
                "FtFee", "FtStampNumber", "FtGnibNumber", "FtDeptNumber", "FtTelexCode", "FtAllergies", "FtSpCode", "FtCourtCode", "FtCty", "FtSponsorSsn",
                "FtDoDNumber", "FtMcNoviceDate", "FtDufNumber", "FtAgy", "FtPnrCode", "FtFromAirportCode", "FtToAirportCode", "FtFlightNumber", "FtDateOfFlight", "FtSeatNumber",
                "FtDateOfIssueBoardingPass", "FtCcwUntil", "FtReferenceNumberChecksum", "FtReferenceNumberCheckDigit", "FtRoomNumber", "FtReligion", "FtRemainderTerm", "FtElectronicTicketIndicator", "FtCompartmentCode", "FtCheckInSequenceNumber",
                "FtAirlineDesignatorOfBoardingPassIssuer", "FtAirlineNumericCode", "FtTicketNumber", "FtFrequentFlyerAirlineDesignator", "FtFrequentFlyerNumber", "FtFreeBaggageAllowance", "FtPdf417Codec", "FtIdentityCardNumberChecksum", "FtIdentityCardNumberCheckDigit", "FtVeteran",
                "FtDlClassCodeA1From", "FtDlClassCodeA1To", "FtDlClassCodeA1Notes", "FtDlClassCodeAFrom", "FtDlClassCodeATo", "FtDlClassCodeANotes", "FtDlClassCodeBFrom", "FtDlClassCodeBTo", "FtDlClassCodeBNotes", "FtDlClassCodeC1From",
                "FtDlClassCodeC1To", "FtDlClassCodeC1Notes", "FtDlClassCodeCFrom", "FtDlClassCodeCTo", "FtDlClassCodeCNotes", "FtDlClassCodeD1From", "FtDlClassCodeD1To", "FtDlClassCodeD1Notes", "FtDlClassCodeDFrom", "FtDlClassCodeDTo",
                "FtDlClassCodeDNotes", "FtDlClassCodeBeFrom", "FtDlClassCodeBeTo", "FtDlClassCodeBeNotes", "FtDlClassCodeC1EFrom", "FtDlClassCodeC1ETo", "FtDlClassCodeC1ENotes", "FtDlClassCodeCeFrom", "FtDlClassCodeCeTo", "FtDlClassCodeCeNotes",
                "FtDlClassCodeD1EFrom", "FtDlClassCodeD1ETo", "FtDlClassCodeD1ENotes", "FtDlClassCodeDeFrom", "FtDlClassCodeDeTo", "FtDlClassCodeDeNotes", "FtDlClassCodeMFrom", "FtDlClassCodeMTo", "FtDlClassCodeMNotes", "FtDlClassCodeLFrom",
                "FtDlClassCodeLTo", "FtDlClassCodeLNotes", "FtDlClassCodeTFrom", "FtDlClassCodeTTo", "FtDlClassCodeTNotes", "FtDlClassCodeAmFrom", "FtDlClassCodeAmTo", "FtDlClassCodeAmNotes", "FtDlClassCodeA2From", "FtDlClassCodeA2To",
                "FtDlClassCodeA2Notes", "FtDlClassCodeB1From", "FtDlClassCodeB1To", "FtDlClassCodeB1Notes", "FtSurnameAtBirth", "FtCivilStatus", "FtNumberOfSeats", "FtNumberOfStandingPlaces", "FtMaxSpeed", "FtFuelType",
                "FtEcEnvironmentalType", "FtPowerWeightRatio", "FtMaxMassOfTrailerBraked", "FtMaxMassOfTrailerUnbraked", "FtTransmissionType", "FtTrailerHitch", "FtAccompaniedBy", "FtPoliceDistrict", "FtFirstIssueDate", "FtPayloadCapacity",
                "FtNumberOfAxels", "FtPermissibleAxleLoad", "FtPrecinct", "FtInvitedBy", "FtPurposeOfEntry", "FtSkinColor", "FtComplexion", "FtAirportFrom", "FtAirportTo", "FtAirlineName",
                "FtAirlineNameFrequentFlyer", "FtLicenseNumber", "FtInTanks", "FtExeptInTanks", "FtFastTrack", "FtOwner", "FtMrzStringsIcaoRfid", "FtNumberOfCardIssuance", "FtNumberOfCardIssuanceChecksum", "FtNumberOfCardIssuanceCheckDigit",
                "FtCenturyDateOfBirth", "FtDlClasscodeA3From", "FtDlClasscodeA3To", "FtDlClasscodeA3Notes", "FtDlClasscodeC2From", "FtDlClasscodeC2To", "FtDlClasscodeC2Notes", "FtDlClasscodeB2From", "FtDlClasscodeB2To", "FtDlClasscodeB2Notes",
                "FtDlClasscodeD2From", "FtDlClasscodeD2To", "FtDlClasscodeD2Notes", "FtDlClasscodeB2eFrom", "FtDlClasscodeB2eTo", "FtDlClasscodeB2eNotes", "FtDlClasscodeGFrom", "FtDlClasscodeGTo", "FtDlClasscodeGNotes", "FtDlClasscodeJFrom",
                "FtDlClasscodeJTo", "FtDlClasscodeJNotes", "FtDlClasscodeLcFrom", "FtDlClasscodeLcTo", "FtDlcLasscodeLcNotes", "FtSbhSecurityoptions", "FtSbhIntegrityoptions", "FtDateOfCreation", "FtValidityPeriod", "FtPatronHeaderVersion",
                "FtBdbType", "FtBiometricType", "FtBiometricSubtype", "FtBiometricProductid", "FtBiometricFormatOwner", "FtBiometricFormatType", "FtPhone", "FtProfession", "FtTitle", "FtPersonalSummary",
                "FtOtherValidId", "FtCustodyInfo", "FtOtherName", "FtObservations", "FtTax", "FtDateOfPersonalization", "FtPersonalizationSn", "FtOtherpersonName", "FtPersontonotifyDateOfRecord", "FtPersontonotifyName",
                "FtPersontonotifyPhone", "FtPersontonotifyAddress", "FtDsCertificateIssuer", "FtDsCertificateSubject", "FtDsCertificateValidfrom", "FtDsCertificateValidto", "FtVrcDataobjectEntry", "FtTypeApprovalNumber", "FtAdministrativeNumber", "FtDocumentDiscriminator",
                "FtDataDiscriminator", "FtIsoIssuerIdNumber", "FtGrandfathername", "FtBankcardnumber", "FtBankcardvalidthru", "FtTaxNumber", "FtHealthNumber", "FtSelecteeIndicator", "FtMotherSurname", "FtMotherGivenname",
                "FtFatherSurname", "FtFatherGivenname", "FtMotherDateofbirth", "FtFatherDateofbirth", "FtMotherPersonalnumber", "FtFatherPersonalnumber", "FtMotherPlaceofbirth", "FtFatherPlaceofbirth", "FtMotherCountryofbirth", "FtFatherCountryofbirth",
                "FtDateSecondRenewal", "FtDateFirstRenewal", "FtPlaceOfExamination", "FtApplicationNumber", "FtVoucherNumber", "FtAuthorizationNumber", "FtFaculty", "FtFormOfEducation", "FtDniNumber", "FtRetirementNumber",
                "FtProfessionalIdNumber", "FtAgeAtIssue", "FtYearsSinceIssue", "FtDlclasscodeBtpFrom", "FtDlclasscodeBtpNotes", "FtDlclasscodeBtpTo", "FtDlclasscodeC3From", "FtDlclasscodeC3Notes", "FtDlclasscodeC3To", "FtDlclasscodeEFrom",
                "FtDlclasscodeENotes", "FtDlclasscodeETo", "FtDlclasscodeFFrom", "FtDlclasscodeFNotes", "FtDlclasscodeFTo", "FtDlclasscodeFaFrom", "FtDlclasscodeFaNotes", "FtDlclasscodeFaTo", "FtDlclasscodeFa1From", "FtDlclasscodeFa1Notes",
                "FtDlclasscodeFa1To", "FtDlclasscodeFbFrom", "FtDlclasscodeFbNotes", "FtDlclasscodeFbTo", "FtDlclasscodeG1From", "FtDlclasscodeG1Notes", "FtDlclasscodeG1To", "FtDlclasscodeHFrom", "FtDlclasscodeHNotes", "FtDlclasscodeHTo",
                "FtDlclasscodeIFrom", "FtDlclasscodeINotes", "FtDlclasscodeITo", "FtDlclasscodeKFrom", "FtDlclasscodeKNotes", "FtDlclasscodeKTo", "FtDlclasscodeLkFrom", "FtDlclasscodeLkNotes", "FtDlclasscodeLkTo", "FtDlclasscodeNFrom",
                "FtDlclasscodeNNotes", "FtDlclasscodeNTo", "FtDlclasscodeSFrom", "FtDlclasscodeSNotes", "FtDlclasscodeSTo", "FtDlclasscodeTbFrom", "FtDlclasscodeTbNotes", "FtDlclasscodeTbTo", "FtDlclasscodeTmFrom", "FtDlclasscodeTmNotes",
                "FtDlclasscodeTmTo", "FtDlclasscodeTrFrom", "FtDlclasscodeTrNotes", "FtDlclasscodeTrTo", "FtDlclasscodeTvFrom", "FtDlclasscodeTvNotes", "FtDlclasscodeTvTo", "FtDlclasscodeVFrom", "FtDlclasscodeVNotes", "FtDlclasscodeVTo",
                "FtDlclasscodeWFrom", "FtDlclasscodeWNotes", "FtDlclasscodeWTo", "FtUrl", "FtCaliber", "FtModel", "FtMake", "FtNumberOfCylinders", "FtSurnameOfHusbandAfterRegistration", "FtSurnameOfWifeAfterRegistration",
                "FtDateOfBirthOfWife", "FtDateOfBirthOfHusband", "FtCitizenshipOfFirstPerson", "FtCitizenshipOfSecondPerson", "FtCvv", "FtDateOfInsuranceExpiry", "FtMortgageBy", "FtOldDocumentNumber", "FtOldDateOfIssue", "FtOldPlaceOfIssue",
                "FtDlclasscodeLrFrom", "FtDlclasscodeLrTo", "FtDlclasscodeLrNotes", "FtDlclasscodeMrFrom", "FtDlclasscodeMrTo", "FtDlclasscodeMrNotes", "FtDlclasscodeHrFrom", "FtDlclasscodeHrTo", "FtDlclasscodeHrNotes", "FtDlclasscodeHcFrom",
                "FtDlclasscodeHcTo", "FtDlclasscodeHcNotes", "FtDlclasscodeMcFrom", "FtDlclasscodeMcTo", "FtDlclasscodeMcNotes", "FtDlclasscodeReFrom", "FtDlclasscodeReTo", "FtDlclasscodeReNotes", "FtDlclasscodeRFrom", "FtDlclasscodeRTo",
                "FtDlclasscodeRNotes", "FtDlclasscodeCaFrom", "FtDlclasscodeCaTo", "FtDlclasscodeCaNotes", "FtCitizenshipStatus", "FtMilitaryServiceFrom", "FtMilitaryServiceTo", "FtDlclasscodeNtFrom", "FtDlclasscodeNtTo", "FtDlclasscodeNtNotes",
                "FtDlclasscodeTnFrom", "FtDlclasscodeTnTo", "FtDlclasscodeTnNotes", "FtDlclasscodeD3From", "FtDlclasscodeD3To", "FtDlclasscodeD3Notes" })] int fieldType,
            [IntDef (Type = "Com.Lorbevel.Documentreader.Api.Enums.LCID", Fields = new string [] {
                "Latin", "Afrikaans", "Albanian", "ArabicAlgeria", "ArabicBahrain", "ArabicEgypt", "ArabicIraq", "ArabicJordan", "ArabicKuwait", "ArabicLebanon",
                "ArabicLibya", "ArabicMorocco", "ArabicOman", "ArabicQatar", "ArabicSaudiArabia", "ArabicSyria", "ArabicTunisia", "ArabicUae", "ArabicYemen", "ArabicArmenian",
                "AzeriCyrilic", "AzeriLatin", "Basque", "Belarusian", "Bulgarian", "Catalan", "ChineseHongkongSar", "ChineseMacaoSar", "Chinese", "ChineseSingapore",
                "ChineseTaiwan", "Croatian", "Czech", "Danish", "Divehi", "DutchBelgium", "DutchNetherlands", "EnglishAustralia", "EnglishBelize", "EnglishCanada",
                "EnglishCarribean", "EnglishIreland", "EnglishJamaica", "EnglishNewZealand", "EnglishPhilippines", "EnglishSouthAfrica", "EnglishTrinidad", "EnglishUk", "EnglishUs", "EnglishZimbabwe",
                "Estonian", "Faeroese", "Farsi", "Finnish", "FrenchBelgium", "FrenchCanada", "FrenchFrance", "FrenchLuxembourg", "FrenchMonaco", "FrenchSwitzerland",
                "FyroMacedonian", "Galician", "Georgian", "GermanAustria", "GermanGermany", "GermanLiechtenstein", "GermanLuxembourg", "GermanSwitzerland", "Greek", "Gujarati",
                "Hebrew", "HindiIndia", "Hungarian", "Icelandic", "Indonesian", "ItalianItaly", "ItalianSwitzerland", "Japanese", "Kannada", "Kazakh",
                "Konkani", "Korean", "KyrgyzCyrilick", "Latvian", "Lithuanian", "MalayBruneiDarussalam", "Marathi", "MongolianCyrilic", "NorwegianBokmal", "NorwegianNyorsk",
                "Polish", "PortugueseBrazil", "PortuguesePortugal", "Punjabi", "RhaetoRomanic", "Romanian", "Russian", "Sanskrit", "SerbianCyrilic", "SerbianLatin",
                "Slovak", "Slovenian", "SpanishArgentina", "SpanishBolivia", "SpanishChile", "SpanichColombia", "SpanishCostaRica", "SpanishDominicanRepublic", "SpanishEcuador", "SpanishElSalvador",
                "SpanishGuatemala", "SpanishHonduras", "SpanishMexico", "SpanishNicaragua", "SpanishPanama", "SpanishParaguay", "SpanishPeru", "SpanishPuertoRico", "SpanishTraditionalSort", "SpanishInternationalSort",
                "SpanishUruguay", "SpanishVenezuela", "Swahili", "Swedish", "SwedishFinland", "Syriac", "Tamil", "Tatar", "Telugu", "ThaiThailand",
                "Turkish", "TajikCyrillic", "Turkmen", "Ukrainian", "Urdu", "UzbekCyrilic", "UzbekLatin", "Vietnamese", "CtcTraditional", "CtcSimplified" })] int lcid,
            [IntDef (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_ResultType", Fields = new string [] {
                "None", "RprmResultTypeEmpty", "RprmResultTypeRawImage", "RprmResultTypeFileImage", "RprmResultTypeMrzOcrExtended", "RprmResultTypeBarcodes", "RprmResultTypeGraphics", "RprmResultTypeMrzTestQuality", "RprmResultTypeDocumentTypesCandidates", "RprmResultTypeChosenDocumentTypeCandidate",
                "RprmResultTypeDocumentsInfoList", "RprmResultTypeOcrLexicalAnalyze", "RprmResultTypeRawUncroppedImage", "RprmResultTypeVisualOcrExtended", "RprmResultTypeBarCodesTextData", "RprmResultTypeBarCodesImageData", "RprmResultTypeAuthenticity", "RprmResultTypeEosImage", "RprmResultTypeBayerImage", "RprmResultTypeMagneticStripe",
                "RprmResultTypeMagneticStripeTextData", "RprmResultTypeFieldFileImage", "RprmResultTypeDatabaseCheck", "RprmResultTypeFingerprintTemplateIso", "RprmResultTypeInputImageQuality", "RprmResultTypeHoloParams", "RprmResultTypeDocumentPosition", "RprmResultTypeCustom", "RfidResultTypeRfidRawData", "RfidResultTypeRfidTextData",
                "RfidResultTypeRfidImageData", "RfidResultTypeRfidBinaryData", "RfidResultTypeRfidOriginalGraphics", "RprmResultTypeBarcodePosition", "RprmResultTypeMrzPosition" })] int source)
        {
            // The key joins the Java method name and its JNI signature with a dot, repeating the
            // pair given in Register. The instance member cache uses this exact text to resolve
            // the Java method, so both halves must match the Java declaration character for
            // character or the lookup cannot find the method when it is called.
            const string __id = "getTextFieldValueByType.(III)Ljava/lang/String;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // Slots are filled in signature order: field type first, then the language identifier,
            // then the source. All three are plain ints, so swapping two assignments would still
            // run but would send the wrong codes to Java. For example, a call with (5, 0, 3) fills
            // slot 0 with 5, slot 1 with 0 and slot 2 with 3.
            __args [0] = new JniArgumentValue (fieldType);
            __args [1] = new JniArgumentValue (lcid);
            __args [2] = new JniArgumentValue (source);
            // InvokeVirtualObjectMethod dispatches virtually, so a Java subclass override of the
            // method is the one that runs. It returns a reference whose Handle is a JNI local
            // reference. TransferLocalRef gives that reference to GetString, which copies the
            // characters into a .NET string and releases the local reference, so nothing is left
            // for the caller to free. If the Java method returns null, the handle is zero and this
            // method returns null.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Supplies the delegate that the runtime registers as the native body of the Java method
        /// with a trailing boolean, as the IIIZ suffix shows, so Java calls can land in a managed
        /// override. The Func type spells out the native calling shape. It takes the JNI
        /// environment pointer, the Java this reference, the three int codes and the boolean, and
        /// it returns an IntPtr holding the JNI handle of the result string.
        /// </summary>
        static Delegate GetGetTextFieldValueByType_IIIZHandler () {
            // The delegate is built on the first request and reused after that. The static field
            // keeps it reachable, so the garbage collector cannot reclaim it while native code may
            // still call through it. There is no lock, so two threads asking at the same moment
            // may each build a delegate, and whichever assignment happens last is the one kept.
            if (cb_getTextFieldValueByType_IIIZ == null) {
                // JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception
                // thrown inside it is caught and passed to the runtime's exception handling
                // instead of unwinding through Java frames. The explicit cast picks the exact Func
                // shape the wrapper must match.
                cb_getTextFieldValueByType_IIIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool, IntPtr>) n_GetTextFieldValueByType_IIIZ);
            }
            // Every call after the first returns this same cached instance, so registration always
            // sees one stable delegate per field value.
            return cb_getTextFieldValueByType_IIIZ;
        }
        /// <summary>
        /// Native entry point that Java reaches through the registered delegate. Its arguments
        /// arrive in JNI order: the environment pointer, the reference to the Java object the
        /// method was called on, then the three ints and the boolean in signature order. The return
        /// value is a raw JNI handle, not a managed string.
        /// </summary>
        static IntPtr n_GetTextFieldValueByType_IIIZ (IntPtr jnienv, IntPtr native__this, int fieldType, int lcid, int source, bool original) {
            // GetObject returns the managed peer that already wraps this Java object, or creates
            // one. DoNotTransfer is used because native__this belongs to the JNI caller for the
            // length of the call, so the managed side must not delete it.
            var __this = Java.Lang.Object.GetObject<Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The four-argument GetTextFieldValueByType is called on the peer, so a managed
            // override of it supplies the answer. NewString turns the .NET result into a new Java
            // string and returns its handle, which Java then takes over. A null result becomes a
            // zero handle, which Java sees as null.
            return JNIEnv.NewString (__this.GetTextFieldValueByType (fieldType, lcid, source, original));
        }
    }
}
