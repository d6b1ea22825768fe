/*
 * Exposes a Java method of the document-reader results object to C# and lets Java call back into
 * managed code for a related three-argument form. The managed method packs its two integers into a
 * JNI argument block and invokes the Java method `getTextFieldValueByTypeAndSource` by name and
 * signature. It then turns the returned Java string reference into a .NET string. In the other
 * direction, a cached delegate routes native calls with signature (env, this, int, int, boolean)
 * to `n_GetTextFieldValueByTypeAndSource_IIZ`. That method finds the managed peer of the Java
 * object, calls its three-argument overload and hands the result back as a new Java string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Lorbevel.Documentreader.Api.Enums;
using Com.Lorbevel.Documentreader.Api.Params;

namespace Com.Lorbevel.Documentreader.Api.Results
{
	public partial class DocumentReaderResults
	{
		/// <summary>
		/// The Register attribute binds this virtual method to the Java method of the same name
		/// with JNI signature (II)Ljava/lang/String;, meaning two Java ints in and a String out. It
		/// also names the connector method the Android runtime asks for a native-callable delegate.
		/// The IntDef attributes on both parameters only list the constant names of
		/// `EVisualFieldType` and `ERPRM_ResultType` that are meant to be passed. Both parameters
		/// stay plain ints, so any integer, including one outside those lists, is forwarded to Java
		/// unchanged and no check happens on the C# side.
		/// </summary>
		[global::Android.Runtime.Register ("getTextFieldValueByTypeAndSource", "(II)Ljava/lang/String;", "GetGetTextFieldValueByTypeAndSource_IIHandler")]
		public virtual unsafe string GetTextFieldValueByTypeAndSource ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EVisualFieldType", Fields = new string [] {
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
			"FtDlclasscodeTnFrom", "FtDlclasscodeTnTo", "FtDlclasscodeTnNotes", "FtDlclasscodeD3From", "FtDlclasscodeD3To", "FtDlclasscodeD3Notes" })]int fieldType, [global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_ResultType", Fields = new string [] {
			"None", "RprmResultTypeEmpty", "RprmResultTypeRawImage", "RprmResultTypeFileImage", "RprmResultTypeMrzOcrExtended", "RprmResultTypeBarcodes", "RprmResultTypeGraphics", "RprmResultTypeMrzTestQuality", "RprmResultTypeDocumentTypesCandidates", "RprmResultTypeChosenDocumentTypeCandidate",
			"RprmResultTypeDocumentsInfoList", "RprmResultTypeOcrLexicalAnalyze", "RprmResultTypeRawUncroppedImage", "RprmResultTypeVisualOcrExtended", "RprmResultTypeBarCodesTextData", "RprmResultTypeBarCodesImageData", "RprmResultTypeAuthenticity", "RprmResultTypeEosImage", "RprmResultTypeBayerImage", "RprmResultTypeMagneticStripe",
			"RprmResultTypeMagneticStripeTextData", "RprmResultTypeFieldFileImage", "RprmResultTypeDatabaseCheck", "RprmResultTypeFingerprintTemplateIso", "RprmResultTypeInputImageQuality", "RprmResultTypeHoloParams", "RprmResultTypeDocumentPosition", "RprmResultTypeCustom", "RfidResultTypeRfidRawData", "RfidResultTypeRfidTextData",
			"RfidResultTypeRfidImageData", "RfidResultTypeRfidBinaryData", "RfidResultTypeRfidOriginalGraphics", "RprmResultTypeBarcodePosition", "RprmResultTypeMrzPosition" })]int source)
		{
			// The method lookup key is the Java method name joined by a dot to its exact JNI
			// descriptor. The descriptor must match the Java declaration character for character,
			// in parameter order and return type. If it differs, the lookup of the Java method
			// fails at run time when this is first called, instead of reaching the intended
			// method.
			const string __id = "getTextFieldValueByTypeAndSource.(II)Ljava/lang/String;";
		
			// The two argument slots are allocated on the stack, so a call allocates nothing on
			// the heap. This is why the method is marked unsafe. The pointer is only valid until
			// this method returns, which suffices because the JNI call below reads it
			// synchronously.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			// Slot order must follow the descriptor (II): slot 0 is the field type and slot 1 the
			// result source. For example, calling with `fieldType` 5 and `source` 3 places 5 in
			// `__args[0]` and 3 in `__args[1]`, and Java receives them in that order. Swapping the
			// two slots would still pass the signature check but send each value into the wrong
			// parameter.
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			// The call is dispatched virtually on the Java object wrapped by `this`, so a Java
			// subclass override runs if one exists. It yields a local reference to a Java String.
			// `TransferLocalRef` gives `GetString` ownership of that reference, so the reference
			// is released after it is copied into a managed string. This prevents local references
			// from piling up when the method is called repeatedly on the same thread.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that native code invokes for the (int, int, boolean) form. The
		/// Func type mirrors the JNI calling shape: the JNI environment pointer, the Java `this`
		/// reference, the two ints and the boolean as arguments, and a Java string handle as the
		/// return value.
		/// </summary>
		static Delegate GetGetTextFieldValueByTypeAndSource_IIZHandler ()
		{
			// The delegate is built only on the first request and kept in
			// `cb_getTextFieldValueByTypeAndSource_IIZ`. Later requests return the same instance,
			// so the wrapper is created once and native code keeps calling a delegate that stays
			// referenced.
			if (cb_getTextFieldValueByTypeAndSource_IIZ == null)
				cb_getTextFieldValueByTypeAndSource_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool, IntPtr>) n_GetTextFieldValueByTypeAndSource_IIZ);
			// The returned delegate is the cached instance, not a fresh one on each call.
			return cb_getTextFieldValueByTypeAndSource_IIZ;
		}
		/// <summary>
		/// Entry point reached from native code through the delegate above. `native__this` is the
		/// Java object the call was made on. `fieldType`, `source` and `original` arrive exactly as
		/// Java passed them. The return value is a raw Java string handle, not a managed string.
		/// </summary>
		static IntPtr n_GetTextFieldValueByTypeAndSource_IIZ (IntPtr jnienv, IntPtr native__this, int fieldType, int source, bool original)
		{
			// Looks up, or creates, the managed peer for the Java object behind `native__this`.
			// `DoNotTransfer` is used because the reference belongs to the JNI caller for the
			// duration of this call. Taking ownership here would release a reference the caller
			// still relies on.
			global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards all three values to the peer's three-argument
			// `GetTextFieldValueByTypeAndSource` overload. `JNIEnv.NewString` then copies the
			// managed result into a new Java string and returns its handle as the value Java
			// receives.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetTextFieldValueByTypeAndSource (fieldType, source, original));
		}
#pragma warning restore 0169
	}
}
