/*
 * Maps a drilling rig reference row from crs.ref_rig: name, model, owning company, contractor,
 * serial number and inventory number. Validation attributes on the name, model, company and
 * contractor supply the messages reported when those values are missing. Each setter assigns and
 * raises a change notification only when the new value differs. The debugger text also shows Id
 * and SourceId, which are not declared in this class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using Newtonsoft.Json;

namespace DrillProject.Data.Reference
{
    [Table(Name = "ref_rig", Schema = "crs")]
    [DebuggerDisplay("Id={Id}, ModelId={ModelId}, Name={Name}, SourceId={SourceId}")]
    public class RefRig : BaseReferenceObject, ISupportOwner
    {
        private string _name;
        [JsonProperty("_name")]
        [Column(Name = "name")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        private Guid _modelId;
        [JsonProperty("_modelId")]
        [Column(Name = "uidModel")]
        [RequiredGuid(ErrorMessage = "Не указана модель буровой установки")]
        public Guid ModelId
        {
            get { return _modelId; }
            set
            {
                if (_modelId != value)
                {
                    _modelId = value;
                    RaisePropertyChanged(() => ModelId);
                }
            }
        }

        /// <summary>
        /// Nullable, so the hid column may hold no company.
        /// </summary>
        private Guid? _companyId;
        /// <summary>
        /// Дочернее предприятие, которому принадлежит БУ
        /// </summary>
        [JsonProperty("_companyId")]
        [Column(Name = "hid")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указано дочернее общество")]
        public Guid? CompanyId
        {
            get { return _companyId; }
            set
            {
                // Lifted != on Guid? treats two nulls as equal and null versus any Guid as
                // different, so clearing a set company raises one notification.
                if (_companyId != value)
                {
                    _companyId = value;
                    RaisePropertyChanged(() => CompanyId);
                }
            }
        }

        private Guid _contractorId;
        [JsonProperty("_contractorId")]
        [Column(Name = "uidContractor")]
        [RequiredGuid(AllowEmptyGuid = false, ErrorMessage = "Не указан подрядчик")]
        public Guid ContractorId
        {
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

        /// <summary>
        /// No validation attribute, so null and empty serial numbers are accepted, as for
        /// InventoryNumber.
        /// </summary>
        private string _serialNumber;
        [JsonProperty("_serialNumber")]
        [Column(Name = "serialNumber")]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (_serialNumber != value)
                {
                    _serialNumber = value;
                    RaisePropertyChanged(() => SerialNumber);
                }
            }
        }

        private string _inventoryNumber;
        [JsonProperty("_inventoryNumber")]
        [Column(Name = "inventoryNumber")]
        public string InventoryNumber
        {
            get { return _inventoryNumber; }
            set
            {
                if (_inventoryNumber != value)
                {
                    _inventoryNumber = value;
                    RaisePropertyChanged(() => InventoryNumber);
                }
            }
        }
    }
}
