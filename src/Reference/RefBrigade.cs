/*
 * Maps brigade reference rows from crs.ref_brigade onto objects that raise change notifications,
 * carry validation attributes for the number, company and contractor, and serialize to JSON under
 * keys that match the backing-field names. RefBrigadeBase holds the shared columns.
 * RefBrigadeCompletion adds nothing to it. RefBrigadeDrilling adds a rig model id and a rig model
 * name derived from it through DataRepository.
 */
namespace DrillProject.Data.Reference
{
	using System;
	using System.ComponentModel.DataAnnotations;

	using DrillProject.Data;
	using DrillProject.Data.Base;
	using System.Diagnostics;

	using LinqToDB;
	using LinqToDB.Mapping;
	using Newtonsoft.Json;

	[Table(Schema = "crs", Name = "ref_brigade")]
    [DebuggerDisplay("Id={Id}, Name={Name}, SourceId={SourceId}")]
	public abstract class RefBrigadeBase : BaseReferenceObject, ISupportOwner

	{
		#region [ Field Names ]

        private	string	_name;
        private	Guid?	_companyId;
        private	Guid	_contractorId;
        private Guid? _uidSMBDepartment;


		#endregion


		#region [ Properties ]

		[JsonProperty("_name")]
		[Column("value")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указан номер")]
        public string Name
		{
			get { return _name; }
		    set
		    {
                // The equality check stops a notification from firing when the same value is
                // assigned again; for example, setting "12" when the name is already "12" raises
                // nothing.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
		    }
		}

	    /// Дочернее общество (hid) значение связи скважины и дочернего общества
	    [JsonProperty("_companyId")]
		[Column("hid")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано дочернее общество")]
		public Guid? CompanyId
		{
			get { return _companyId; }
		    set
		    {
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
                }
		    }
		}

        /// Подрядчик (uidContractor)
        [JsonProperty("_contractorId")]
		[Column("uidContractor")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указан подрядчик")]
		public Guid ContractorId
		{
			// ContractorId is a plain Guid, so an unset contractor reads as Guid.Empty, not null;
			// AllowEmptyGuid = false is what marks that value as missing, while CompanyId can also
			// be null.
			get { return _contractorId; }
		    set
		    {
                if (_contractorId != value)
                {
                    _contractorId = value;
                    RaisePropertyChanged(() => ContractorId);
                }
		    }
		}

	    /// Отделение-цех об\бслуж. (uidSMBDepartment)
        /// Используется только для бригад буровых работ
        [JsonProperty("_uidSMBDepartment")]
        [Column("uidSMBDepartment")]
        public Guid? SMBDepartmentId
	    {
	        get { return _uidSMBDepartment; }
            set
            {
                // Unlike the other setters here, this one hands the compare-and-notify step to the
                // base class's SetProperty, passing the property name as a string that has to
                // follow any rename.
                SetProperty(ref _uidSMBDepartment, value, "SMBDepartmentId");
            }
	    }

		#endregion
	}

    /// <summary>
    /// Adds no members; it is a separate type over the same columns.
    /// </summary>
    public class RefBrigadeCompletion : RefBrigadeBase
    {
    }

    public class RefBrigadeDrilling : RefBrigadeBase
    {
        private Guid? _rigModelId;

        /// <summary> Модель бурового станка</summary>
        [JsonProperty("_rigModelId")]
        [Column("uidRigModel")]
        public Guid? RigModelId
        {
            get { return _rigModelId; }
            set
            {
                if (_rigModelId != value)
                {
                    _rigModelId = value;
                    RaisePropertyChanged(() => RigModelId);
                    // RigModelName is computed from RigModelId, so it is announced as changed too;
                    // without this, anything bound to the name keeps showing the previous model.
                    this.RaisePropertyChanged(() => this.RigModelName);
                }
            }
        }

        /// <summary>
        /// Not mapped to a column and not serialized; it is recomputed from DataRepository on every
        /// read.
        /// </summary>
        [NotColumn]
        [JsonIgnore]
        public string RigModelName
        {
            get
            {
                // Returns null without any lookup when no id is set or the rig model list is not
                // available.
                if (!RigModelId.HasValue || DataRepository.RefRigModel == null)
                {
                    return null;
                }

                var result = DataRepository.RefRigModel.ByIdOrDefault(RigModelId);

                if (result == null)
                {
                    // When the id is not among the rig models, it is matched against SmbRigId of
                    // the rig usage records instead; an id missing from RefRigModel but equal to a
                    // usage row's SmbRigId yields that row's name.
                    result = DataRepository.RefRigUsage.Find(i => i.SmbRigId == RigModelId);
                }

                // Null when neither lookup found a record.
                return result == null ? null : result.Name;
            }
        }
    }
}
