/*
 * Maps a rig category row from crs.ref_rig_category with a name, owning company and three optional
 * norm durations, and defines the static validator used by CustomValidation attributes here and on
 * RefRigUsage. Properties assign through the base SetProperty helper instead of hand-written
 * compare-and-notify blocks. During DataAnnotations validation each validator method receives the
 * property value and the context, inspects the object in the context and returns either Success or
 * a ValidationResult tied to the validated member.
 */
using LinqToDB.Mapping;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using DrillProject.Data.Base;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_rig_category", Schema = "crs")]
    [DebuggerDisplay("Id={Id}, Name={Name})")]
    public class RefRigCategory : BaseObject
    {
        private string _name;
        [JsonProperty("_name")]
        [Column(Name = "name")]
        [CustomValidation(typeof(RefRigModelDataValidator), "ValidateCategoryName")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        private Guid _companyId;
        [JsonProperty("_companyId")]
        [Column(Name = "uidCompany")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано дочернее общество")]
        public Guid CompanyId
        {
            get { return _companyId; }
            set { SetProperty(ref _companyId, value); }
        }

        /// <summary>
        /// Null means no norm is set; the JSON name _mDuration follows the column, not the property
        /// name, as do _iDuration and _dDuration below.
        /// </summary>
        private double? _normDurationMobilization;
        [JsonProperty("_mDuration")]
        [Column(Name = "mDuration")]
        public double? NormDurationMobilization
        {
            get { return _normDurationMobilization; }
            set { SetProperty(ref _normDurationMobilization, value); }
        }

        private double? _normDurationInstallation;
        [JsonProperty("_iDuration")]
        [Column(Name = "iDuration")]
        public double? NormDurationInstallation
        {
            get { return _normDurationInstallation; }
            set { SetProperty(ref _normDurationInstallation, value); }
        }

        private double? _normDurationDismantling;
        [JsonProperty("_dDuration")]
        [Column(Name = "dDuration")]
        public double? NormDurationDismantling
        {
            get { return _normDurationDismantling; }
            set { SetProperty(ref _normDurationDismantling, value); }
        }
    }

    public class RefRigModelDataValidator
    {
        public static ValidationResult ValidateCategoryName(string value, ValidationContext context)
        {
            // The check reads Name from the validated object rather than the value argument; any
            // other object type in the context yields the "Convert error" result.
            var rig = context.ObjectInstance as RefRigCategory;
            if (rig == null)
                return new ValidationResult("Convert error", new List<string> { context.MemberName });
            // Only null fails here, so an empty or whitespace name passes, unlike the Required
            // attribute used by other reference classes.
            if (rig.Name == null)
                return new ValidationResult("Не указано название категории БУ", new List<string> { context.MemberName });
            return ValidationResult.Success;
        }

        public static ValidationResult ValidateRigUsageName(string value, ValidationContext context)
        {
            // Same shape as ValidateCategoryName, but casting to RefRigUsage and returning its own
            // message.
            var rig = context.ObjectInstance as RefRigUsage;
            if (rig == null)
                return new ValidationResult("Convert error", new List<string> { context.MemberName });
            if (rig.Name == null)
                return new ValidationResult("Не указано название БУ", new List<string> { context.MemberName });
            return ValidationResult.Success;
        }
    }


}
