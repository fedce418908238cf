/*
 * RefWell is one well record, mapped to rows of the crs.v_ref_well view by LinqToDB attributes and
 * to JSON by Newtonsoft under underscore-prefixed keys. Every stored property follows the same
 * setter pattern: return early on an equal value, write the field, then raise change notifications
 * for the property and for any computed property that reads it. Lookup properties (Cluster, Field,
 * HorizonName, GeoTargetName) are not cached; they search the DataRepository reference lists on
 * every read and yield null or an empty string when a list is absent. Setting HorizonId also sets
 * GeoTargetId from the matching horizon. The attached Documents list is part of the record's
 * accept, reject, dirty and error state, and is skipped when properties are copied.
 */
using DrillProject.Data.Base;
using LinqToDB.Mapping;
using System;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Crs.Db;
using System.Reflection;

namespace DrillProject.Data.Reference
{
  /// <summary>
  /// СКВАЖИНА - справочник скважин (представление crs.v_ref_well).
  /// </summary>
  [Table(Schema = "crs", Name = "v_ref_well")]
  [DebuggerDisplay("Id={Id}, ClusterId={ClusterId}, Name={Name}, SourceId={SourceId}")]
  public class RefWell : BaseReferenceObject
  {
    /// <summary>
    /// Non-nullable, so a well with no cluster assigned holds Guid.Empty here rather than null.
    /// </summary>
    private Guid _clusterId;
    private Guid? _smbWellId;
    private Guid? _nzWellId;
    private string _name;
    private int _number;
    private double? _penetrationMainFact;
    private double? _penetrationPilotFact;
    private double? _penetrationMainPlan;
    private double? _penetrationPilotPlan;
    private double? _bottomHoleLength;
    private DateTime? _planDate;
    private Guid? _categoryId;
    private Guid? _kindId;
    /// <summary>
    /// Count of hydrofracturing operations; HasHydrofracturing is derived from it.
    /// </summary>
    private int _hydrofracturing;
    private Guid? _horizonId;
    private Guid? _formationId;
    private Guid? _fluidTypeId;
    private double? _offsetFact;
    private double? _offsetPlan;
    private bool _hasPilot;
    private Guid? _workBasisId;
    private Guid? _wellDesignId;
    private int? _dn7Kind;
    /// <summary>
    /// Selects which enum Dn7Kind is read as inside Dn7Name.
    /// </summary>
    private Dn7WellTypeEnum? _dn7Type;
    private string _nsiCode;
    /// <summary>
    /// Integer geo-target key, 0 until assigned; HorizonId's setter can overwrite it.
    /// </summary>
    private int _uidGeoTarget;
    private bool? _isTerra;
    private Guid? _uidProjectVersion;
    private double? _horizontLength;
    private double? _sidetrackLength;
    /// <summary>
    /// Held only in memory: its property is neither a column nor serialized.
    /// </summary>
    private Guid? _sameWellDifferentVersionId;
    private int? _planYear;

    /// <summary>
    /// Id куста (uidCluster)
    /// </summary>
    [JsonProperty("_clusterId")]
    [Column("uidCluster")]
    public Guid ClusterId
    {
      get => this._clusterId;
      set
      {
        // The equality guard keeps an unchanged value from sending notifications to bound views.
        if (_clusterId == value) return;

        _clusterId = value;
        // Cluster and Field are computed from ClusterId and store nothing, so their notifications
        // are raised here to make listeners read them again.
        RaisePropertyChanged(() => ClusterId);
        RaisePropertyChanged(() => Cluster);
        RaisePropertyChanged(() => Field);
      }
    }

    /// <summary>
    /// Id скважины в SMB (uidWSWell). nullable
    /// </summary>
    [JsonProperty("_smbWellId")]
    [Column("uidWSWell")]
    public Guid? SmbWellId
    {
      get { return _smbWellId; }
      set
      {
        if (_smbWellId == value) return;
        _smbWellId = value;
        RaisePropertyChanged(() => SmbWellId);
      }
    }

    /// <summary>
    /// Id Nz Well
    /// </summary>
    [JsonProperty("_nzWellId")]
    [Column("uidNarZakazWell")]
    public Guid? NzWellId
    {
      get { return _nzWellId; }
      set
      {
        if (_nzWellId == value) return;
        _nzWellId = value;
        RaisePropertyChanged(() => NzWellId);
      }
    }

    /// <summary>
    /// Куст - объект из справочника кустов по <see cref="ClusterId"/>
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public RefCluster Cluster
    {
      // Runs a fresh lookup on each read; when the repository has no cluster list loaded, the
      // null-conditional makes the result null.
      get { return DataRepository.RefCluster?.ByIdOrDefault(ClusterId); }
    }

    /// <summary>
    /// Месторождение (из кластера)
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public RefField Field
    {
      // Returns null whenever Cluster is null, so no field can be reached without a resolved
      // cluster.
      get { return Cluster?.Field; }
    }

    /// <summary>
    /// Название скважины
    /// </summary>
    [JsonProperty("_name")]
    [Column("name")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "Не указано название")]
    public string Name
    {
      get { return _name; }
      set
      {
        // For strings, == compares the contents, so assigning an equal string from another source
        // raises no notification.
        if (_name == value) return;
        _name = value;
        RaisePropertyChanged(() => Name);
      }
    }

    /// <summary>
    /// Номер скважины.
    /// </summary>
    [JsonProperty("_number")]
    [Column("num")]
    public int Number
    {
      get { return _number; }
      set
      {
        if (_number == value) return;
        _number = value;
        RaisePropertyChanged(() => Number);
      }
    }

    /// <summary>
    /// Фактическая проходка основного ствола
    /// </summary>
    [JsonProperty("_penetrationMainFact")]
    [NotColumn]
    public double? PenetrationMainFact
    {
      // The fact values are JSON-only (NotColumn), so they travel with serialized objects but are
      // not read from the view.
      get { return _penetrationMainFact; }
      set
      {
        if (_penetrationMainFact == value) return;
        _penetrationMainFact = value;
        // Unlike most setters, this uses the string-name overload with an extra false argument, as
        // PenetrationPilotFact and OffsetFact do.
        RaisePropertyChanged("PenetrationMainFact", false);
      }
    }

    /// <summary>
    /// Фактическая проходка пилотного ствола
    /// </summary>
    [JsonProperty("_penetrationPilotFact")]
    [NotColumn]
    public double? PenetrationPilotFact
    {
      get { return _penetrationPilotFact; }
      set
      {
        if (_penetrationPilotFact == value) return;
        _penetrationPilotFact = value;
        RaisePropertyChanged("PenetrationPilotFact", false);
      }
    }

    /// <summary>
    /// Плановая проходка основного ствола
    /// </summary>
    [JsonProperty("_penetrationMainPlan")]
    [Column("planDepth")]
    public double? PenetrationMainPlan
    {
      get { return _penetrationMainPlan; }
      set
      {
        if (_penetrationMainPlan == value) return;
        _penetrationMainPlan = value;
        RaisePropertyChanged(() => PenetrationMainPlan);
      }
    }

    /// <summary>
    /// Плановая проходка пилотного ствола
    /// </summary>
    [JsonProperty("_penetrationPilotPlan")]
    [Column("pilotPenetration")]
    public double? PenetrationPilotPlan
    {
      get { return _penetrationPilotPlan; }
      set
      {
        if (_penetrationPilotPlan == value) return;
        _penetrationPilotPlan = value;
        RaisePropertyChanged(() => PenetrationPilotPlan);
      }
    }

    /// <summary>
    /// Длина забоя
    /// </summary>
    [JsonProperty("_bottomHoleLength")]
    [Column("bottomHoleLength")]
    public double? BottomHoleLength
    {
      get { return _bottomHoleLength; }
      set
      {
        if (_bottomHoleLength == value) return;
        _bottomHoleLength = value;
        RaisePropertyChanged(() => BottomHoleLength);
      }
    }

    /// <summary>
    /// Плановая дата. Nullable.
    /// </summary>
    [JsonProperty("_planDate")]
    [Column("planDate")]
    public DateTime? PlanDate
    {
      get { return _planDate; }
      set
      {
        if (_planDate == value) return;
        _planDate = value;
        RaisePropertyChanged(() => PlanDate);
      }
    }

    /// <summary>
    /// Ссылка на категорию (uidCategory). Nullable
    /// </summary>
    [JsonProperty("_categoryId")]
    [Column("uidCategory")]
    public Guid? CategoryId
    {
      get { return _categoryId; }
      set
      {
        if (_categoryId == value) return;
        _categoryId = value;
        RaisePropertyChanged(() => CategoryId);
      }
    }

    /// <summary>
    /// Ссылка на тип (uidKind). Nullable
    /// </summary>
    [JsonProperty("_kindId")]
    [Column("uidKind")]
    public Guid? KindId
    {
      get { return _kindId; }
      set
      {
        if (_kindId == value) return;
        _kindId = value;
        RaisePropertyChanged(() => KindId);
      }
    }

    /// <summary>
    /// Кол-во гидроразрывов. Целый тип, default == 0
    /// </summary>
    [JsonProperty("_hydrofracturing")]
    [Column("hydrofracturing")]
    public int Hydrofracturing
    {
      get { return _hydrofracturing; }
      set
      {
        if (_hydrofracturing == value) return;
        _hydrofracturing = value;
        RaisePropertyChanged(() => Hydrofracturing);
        // HasHydrofracturing has no setter of its own, so this is the only place its change is
        // reported.
        RaisePropertyChanged(() => HasHydrofracturing);
      }
    }

    [NotColumn]
    [JsonIgnore]
    public bool HasHydrofracturing
    {
      // A count of 0 gives false and 3 gives true; a negative count also gives false.
      get { return Hydrofracturing > 0; }
    }

    /// <summary>
    /// Id целевого пласта из <see cref="RefGeologicalHorizon"/> (uid). Nullable.
    /// </summary>
    [JsonProperty("_horizonId")]
    [Column("uidHorizon")]
    public Guid? HorizonId
    {
      get { return _horizonId; }
      set
      {
        if (_horizonId == value) return;
        _horizonId = value;

        // установить и GeoTargetId !
        if (_horizonId.HasValue && DataRepository.RefGeologicalHorizon != null)
        {
          // Materializes the horizons with this id; when none match, GeoTargetId keeps its
          // previous value.
          var hs = DataRepository.RefGeologicalHorizon.Where(i => i.Id == _horizonId).ToList();
          // Clearing HorizonId to null skips this block, so the old GeoTargetId remains.
          if(hs.Any())
            GeoTargetId = hs.First().UidGeoTarget;
          
        }

        // The GeoTargetId assignment above happens before this notification, so a HorizonId
        // listener already sees the new geo target.
        RaisePropertyChanged(() => HorizonId);
      }
    }

    /// <summary>
    /// Название целевого пласта (из <see cref="RefGeologicalHorizon"/>)
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public string HorizonName
    {
      get
      {
        if (DataRepository.RefGeologicalHorizon != null)
        {
          var hs = DataRepository.RefGeologicalHorizon;
          // Scans the list twice, once with Any and once with First. With no matching horizon,
          // including when HorizonId is null, it returns an empty string rather than null.
          return hs.Any(i => i.Id == HorizonId) ? hs.First(i => i.Id == HorizonId).Name : string.Empty;

        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Id формации (uidFormation). Nullable
    /// </summary>
    [JsonProperty("_formationId")]
    [Column("uidFormation")]
    public Guid? FormationId
    {
      get { return _formationId; }
      set
      {
        if (_formationId == value) return;
        _formationId = value;
        RaisePropertyChanged(() => FormationId);
      }
    }

    /// <summary>
    /// Тип флюида (uidFluidType). Nullable
    /// </summary>
    [JsonProperty("_fluidTypeId")]
    [Column("uidFluidType")]
    public Guid? FluidTypeId
    {
      get { return _fluidTypeId; }
      set
      {
        if (_fluidTypeId == value) return;
        _fluidTypeId = value;
        RaisePropertyChanged(() => FluidTypeId);
        // HasGas is read from FluidTypeId, so it is notified here and not in its own setter.
        RaisePropertyChanged(() => HasGas);
      }
    }

    /// <summary>
    /// True, если тип флюида - газ.
    /// </summary>
    /// <remarks>Имеет вид вычисляемого свойства, но задает FluidType</remarks>
    [NotColumn][JsonIgnore]
    public bool HasGas
    {
      // True only when the id equals RefFluidType.Газ; any other fluid type, or null, gives false.
      get { return FluidTypeId == RefFluidType.Газ; }
      set
      {
        // This guard matters for false: if the type is already some other fluid, setting HasGas to
        // false does nothing and keeps that type instead of clearing it.
        if (HasGas == value) return;
        // Going through FluidTypeId reuses its setter, which raises both FluidTypeId and HasGas.
        // Setting true replaces any other fluid type with gas, and setting false from gas clears
        // it to null.
        FluidTypeId = value ? RefFluidType.Газ : (Guid?)null;
      }
    }

    /// <summary>
    /// Фактическое отклонение забоя. Nullable.
    /// </summary>
    [JsonProperty("_offsetFact")]
    [NotColumn]
    public double? OffsetFact
    {
      get { return _offsetFact; }
      set
      {
        if (_offsetFact == value) return;
        _offsetFact = value;
        // A JSON-only fact value like the penetration facts, notified through the same string
        // overload.
        RaisePropertyChanged("OffsetFact", false);
      }
    }

    /// <summary>
    /// Плановое отклонение забоя. Nullable.
    /// </summary>
    [JsonProperty("_offsetPlan")]
    [Column("offset")]
    public double? OffsetPlan
    {
      get { return _offsetPlan; }
      set
      {
        if (_offsetPlan == value) return;
        _offsetPlan = value;
        RaisePropertyChanged(() => OffsetPlan);
      }
    }

    /// <summary>
    /// Наличие пилота.
    /// </summary>
    [JsonProperty("_hasPilot")]
    [Column("hasPilot")]
    public bool HasPilot
    {
      get { return _hasPilot; }
      set
      {
        if (_hasPilot == value) return;
        _hasPilot = value;
        RaisePropertyChanged(() => HasPilot);
      }
    }

    /// <summary>
    /// Ссылка на основание выполнения работ. Nullable
    /// </summary>
    [JsonProperty("_workBasisId")]
    [Column("uidWorkBasis")]
    public Guid? WorkBasisId
    {
      get { return _workBasisId; }
      set
      {
        if (_workBasisId == value) return;
        _workBasisId = value;
        RaisePropertyChanged(() => WorkBasisId);
      }
    }

    /// <summary>
    /// Ссылка на проект строительства скважины. nullable
    /// </summary>
    [JsonProperty("_wellDesignId")]
    [Column("uidDesign")]
    public Guid? WellDesignId
    {
      get { return _wellDesignId; }
      set
      {
        if (_wellDesignId == value) return;
        _wellDesignId = value;
        RaisePropertyChanged(() => WellDesignId);
      }
    }

    /// <summary>
    /// Код вида скважины по ДН-7
    /// </summary>
    [JsonProperty("_dn7Kind")]
    [Column("dn7kind")]
    public int? Dn7Kind
    {
      get { return _dn7Kind; }
      set
      {
        if (_dn7Kind == value) return;
        _dn7Kind = value;
        RaisePropertyChanged(() => Dn7Kind);
        // Dn7Name combines Dn7Kind with Dn7Type, so a change to either one reports it.
        RaisePropertyChanged(() => Dn7Name);
      }
    }

    /// <summary>
    /// Тип скважины по ДН-7
    /// </summary>
    [JsonProperty("_dn7Type")]
    [Column("dn7type")]
    public Dn7WellTypeEnum? Dn7Type
    {
      get { return _dn7Type; }
      set
      {
        if (_dn7Type == value) return;
        _dn7Type = value;
        RaisePropertyChanged(() => Dn7Type);
        RaisePropertyChanged(() => Dn7Name);
      }
    }

    [NotColumn]
    [JsonIgnore]
    public string Dn7Name
    {
      get
      {
        // Without a type the name is null, even if Dn7Kind is set.
        if (Dn7Type == null)
          return null;

        // The type's display text comes first; the kind text may be appended after it.
        var type = GetEnumName(Dn7Type.Value, false);
        string kind;

        switch (Dn7Type)
        {
          // For Gnc any Dn7Kind value is ignored and only the type text is returned.
          case Dn7WellTypeEnum.Gnc:
            kind = null;
            break;
          case Dn7WellTypeEnum.Gs:
            // The same integer Dn7Kind is read through a different enum depending on the type, so
            // a given code means different kinds for Gs and Nns.
            kind = (Dn7Kind == null) ? null : GetEnumName((Dn7GsEnum)Dn7Kind.Value, false);
            break;
          case Dn7WellTypeEnum.Nns:
            kind = (Dn7Kind == null) ? null : GetEnumName((Dn7NnsEnum)Dn7Kind.Value, false);
            break;
          default:
            // Any Dn7WellTypeEnum value other than the three listed makes this getter throw, so
            // binding the name to such a record raises an exception.
            throw new ArgumentOutOfRangeException(String.Format("Dn7Name type = {0}", Dn7Type));
        }
        // A null, empty or whitespace kind text leaves only the type text.
        if (string.IsNullOrWhiteSpace(kind))
          return type;
        // For example, an Nns type whose kind resolves to text K gives "<Nns text>/K".
        return String.Format("{0}/{1}", type, kind);
      }
    }

    /// <summary>
    /// Документы для скважины
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public EditableListEx<DocumentHeader> Documents { get; set; }

    /// <summary>
    /// Код, заданный в НСИ
    /// </summary>
    [JsonProperty("_nsiCode")]
    [Column("nsiCode")]
    public string NsiCode
    {
      get { return this._nsiCode; }
      set
      {
        if (_nsiCode == value) return;
        _nsiCode = value;
        RaisePropertyChanged(() => NsiCode);
      }
    }

    /// <summary>
    /// Идентификатор цели геонавигации (заполняется из горизонта целевого пласта
    /// при задании <see cref="HorizonId"/>)
    /// </summary>
    [JsonProperty("_uidGeoTarget")]
    [Column("uidGeoTarget")]
    public int GeoTargetId
    {
      // Filled automatically by the HorizonId setter, and it can also be set directly.
      get { return this._uidGeoTarget;}
      set
      {
        // Uses OnPropertyChanged rather than RaisePropertyChanged, and also notifies
        // GeoTargetName, which is computed from this id.
        if (_uidGeoTarget != value)
        {
          _uidGeoTarget = value;
          OnPropertyChanged(()=>GeoTargetId);
          OnPropertyChanged(()=>GeoTargetName);
        }
      }
    }

    [NotColumn]
    [JsonIgnore]
    public string GeoTargetName
    {
      get
      {
        if (DataRepository.RefGeoTarget != null)
        {
          var hs = DataRepository.RefGeoTarget;
          // Matches on IdGeoTarget. With no match, including the default id 0 when no target has
          // that id, the result is an empty string.
          return hs.Any(i => i.IdGeoTarget == GeoTargetId) ? hs.First(i => i.IdGeoTarget == GeoTargetId).Name : string.Empty;

        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Признак isTerraObj. Nullable.
    /// </summary>
    [JsonProperty("_isTerraObj")]
    [Column("isTerraObj")]
    public Nullable<bool> IsTerra
    {
      get { return _isTerra; }
      set
      {
        // Null, true and false count as three distinct values, so changing null to false raises a
        // notification.
        if (_isTerra == value) return;
        _isTerra = value;
        RaisePropertyChanged(()=>IsTerra);
      }
    }

    /// <summary>
    /// Id версии проекта. Nullable.
    /// </summary>
    [JsonProperty("_uidProjectVersion")]
    [Column("uidProjectVersion")]
    public Nullable<Guid> UidProjectVersion
    {
      get { return this._uidProjectVersion; }
      set
      {
        if (_uidProjectVersion == value) return;
        _uidProjectVersion = value;
        RaisePropertyChanged(() => UidProjectVersion);
      }
    }

    /// <summary>
    /// Горизонтальная длина.
    /// </summary>
    [JsonProperty("_horizontLength")]
    [Column("horizontLength")]
    public Nullable<double> HorizontLength
    {
      get { return _horizontLength; }
      set
      {
        if (_horizontLength == value) return;
        _horizontLength = value;
        RaisePropertyChanged(() => HorizontLength);
      }
    }

    /// <summary>
    /// Длина бокового ствола скважины.
    /// </summary>
    [JsonProperty("_sidetrackLength")]
    [Column("sidetrackLength")]
    public Nullable<double> SidetrackLength
    {
      get { return _sidetrackLength; }
      set
      {
        if (_sidetrackLength == value) return;
        _sidetrackLength = value;
        RaisePropertyChanged(() => SidetrackLength);
      }
    }

    /// <summary>
    /// Идентификатор той же скважины в другой версии. Nullable.
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public Nullable<Guid> SameWellDifferentVersionId
    {
      get { return _sameWellDifferentVersionId; }
      set
      {
        if (_sameWellDifferentVersionId == value) return;
        // Only this in-memory copy changes, because the attributes keep the value out of both the
        // view and JSON.
        _sameWellDifferentVersionId = value;
        RaisePropertyChanged(()=>SameWellDifferentVersionId);
      }
    }

    /// <summary>
    /// План на год
    /// </summary>
    [JsonProperty("_planYear")]
    [Column("planYear")]
    public int? PlanYear
    {
      get { return _planYear; }
      // Uses the base SetProperty helper with the name as a string, not the guard-and-raise
      // pattern written out in the other setters.
      set { SetProperty(ref _planYear, value, "PlanYear"); }
    }

    #region mixed

    /// <summary>
    /// The base object is accepted first, then the Documents list if one is attached; a null list
    /// is skipped.
    /// </summary>
    public override void AcceptChanges()
    {
      base.AcceptChanges();
      // Accepting the well also accepts every attached document, so IsDirty below drops to false
      // for both the record and its list.
      if (Documents != null) Documents.AcceptChanges();
    }

    protected override bool CopyProperty(PropertyInfo property, BaseObject source, BaseObject target)
    {
      // For Documents the method returns true without calling base.CopyProperty, so the base copy
      // logic never touches the document list; every other property is passed to the base
      // unchanged.
      if (property.Name == "Documents") return true;

      return base.CopyProperty(property, source, target);
    }

    public override void RejectChanges()
    {
      base.RejectChanges();
      // Mirrors AcceptChanges: the base object is reverted first, then the attached documents, so
      // the record and its list return to their last accepted state together.
      if (Documents != null) Documents.RejectChanges();
    }



    /// <summary>
    /// Ошибки в текущем объекте или в одном из измененных документов.
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public override bool HasErrors
    {
      get
      {
        // The record's own validation errors take priority and end the check at once.
        if (base.HasErrors) return true;

        if (Documents != null)
          return Documents.Any(i => i.IsDirty && i.HasErrors);

        return false;
      }
    }

    /// <summary>
    /// Изменен текущий объект или список документов.
    /// </summary>
    [NotColumn]
    [JsonIgnore]
    public override bool IsDirty
    {
      // Either the well's own fields or the list's dirty state is enough; a null Documents list
      // adds nothing, so in that case only the base state counts.
      get { return base.IsDirty || (Documents != null && Documents.IsDirty); }
    }

    #endregion mixed
  }  
}
