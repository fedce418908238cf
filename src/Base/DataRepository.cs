namespace DrillProject.Data.Base
{
    using System;
    using System.Collections.Generic;
    using Plan;
    using Administrate;
    using Setting;
    using Reference;
    using Task;
    using BLToolkit.EditableObjects;

    /// <summary>
    /// Process-wide cache of reference lists, keyed by element type. Every access takes a lock on
    /// the dictionary.
    /// </summary>
    public static class DataRepository
        {
            /// <summary>Словарь записей кеша данных</summary>
            private static readonly Dictionary<Type, EditableArrayList> DataCache = new Dictionary<Type, EditableArrayList>();

            /// <summary>Добавление объектов в кеш</summary>
            /// <param name="t">Тип объектов записи</param>
            /// <param name="data">Добавляемые данные записи</param>
            public static void AddData(Type t, EditableArrayList data)
            {
                // Replaces any list already stored for this type.
                lock (DataCache)
                    {
                        DataCache[t] = data;
                    }
            }

            /// <summary>Очистить данные кеша соотвествующих запрошенным типам</summary>
            /// <param name="types">Типы объектов, которые требуется очистить</param>
            public static void ClearData(params Type[] types)
            {
                // Types that are not in the cache are skipped, so clearing an absent type does
                // nothing.
                lock (DataCache)
                    {
                        foreach (var t in types)
                            {
                                if (DataCache.ContainsKey(t))
                                    { DataCache.Remove(t); }
                            }
                    }
            }


            /// <summary>Узнать, существуют кешированные данные указанного тпа</summary>
            /// <param name="t">Тип запрашиваемых данных.</param>
            public static bool ExistsData(Type t)
            {
                // This lock can be re-entered from GetData<T>, because Monitor locks are
                // re-entrant on the same thread.
                lock (DataCache)
                    { return DataCache.ContainsKey(t); }
            }


            /// <summary>Возвращает запрошенную запись из БД.</summary>
            /// <param name="type">Тип запрошенной записи.</param>
            /// <returns>Данные записи если она была запрошена ранее или null.</returns>
            public static EditableArrayList GetData(Type type)
            {
                // Returns null when nothing is cached for the type, not an empty list.
                lock (DataCache)
                    { return DataCache.ContainsKey(type) ? DataCache[type] : null; }
            }

            /// <summary>Возвращает список записей указанного типа</summary>
            /// <typeparam name="T">Тип запрошенной записи.</typeparam>
            /// <returns>Данные записи если она была запрошена ранее или null.</returns>
            public static EditableListEx<T> GetData<T>()
             where T : class
                {
                    // Also gives null when the stored list is not an EditableListEx<T>, because of
                    // the as cast.
                    lock (DataCache)
                        { return (ExistsData(typeof (T)) ? DataCache[typeof (T)] : null) as EditableListEx<T>; }
                }


            /// <summary>Кеш типов "Типобуровые бригады по строительству скважин".</summary>
            public static EditableListEx<RefBrigadeCompletion> RefBrigadeCompletion
                {
                    // Every typed property here returns null if its type has not been loaded into
                    // the cache.
                    get
                        { return GetData(typeof (RefBrigadeCompletion)) as EditableListEx<RefBrigadeCompletion>; }
                }

            /// <summary>Кеш типов "Типобуровые бригады по бурению скважин".</summary>
            public static EditableListEx<RefBrigadeDrilling> RefBrigadeDrilling
                {
                    get
                        { return GetData(typeof (RefBrigadeDrilling)) as EditableListEx<RefBrigadeDrilling>; }
                }

            /// <summary>Кеш типов "Конструкции обсадной колонны".</summary>
            public static EditableListEx<RefCasingKind> RefCasingKind
                {
                    get
                        { return GetData(typeof (RefCasingKind)) as EditableListEx<RefCasingKind>; }
                }

            /// <summary>Кеш типов "Кусты".</summary>
            public static EditableListEx<RefCluster> RefCluster
                {
                    get
                        { return GetData(typeof (RefCluster)) as EditableListEx<RefCluster>; }
                }

            /// <summary>Кеш типов "Бригады по строительству скважин".</summary>
            public static EditableListEx<RefContractorCompletion> RefContractorCompletion
                {
                    get
                        { return GetData(typeof (RefContractorCompletion)) as EditableListEx<RefContractorCompletion>; }
                }

            /// <summary>Кеш типов "Бригады по бурению скважин".</summary>
            public static EditableListEx<RefContractorDrilling> RefContractorDrilling
                {
                    get
                        { return GetData(typeof (RefContractorDrilling)) as EditableListEx<RefContractorDrilling>; }
                }

            /// <summary>Кеш типов "Причины задержек".</summary>
            public static EditableListEx<RefDelayReason> RefDelayReason
                {
                    get
                        { return GetData(typeof (RefDelayReason)) as EditableListEx<RefDelayReason>; }
                }

            /// <summary>Кеш типов "Виды документов".</summary>
            public static EditableListEx<RefDocumentType> RefDocumentType
                {
                    get
                        { return GetData(typeof (RefDocumentType)) as EditableListEx<RefDocumentType>; }
                }

            /// <summary>Кеш типов "Дополнения к утверждённым сметам".</summary>
            public static EditableListEx<RefEstimate> RefEstimate
                {
                    get
                        { return GetData(typeof (RefEstimate)) as EditableListEx<RefEstimate>; }
                }

            /// <summary>Кеш типов "Использования скважин".</summary>
            public static EditableListEx<ReferenceUsing> ReferenceUsing
                {
                    get
                        { return GetData(typeof (ReferenceUsing)) as EditableListEx<ReferenceUsing>; }
                }

            /// <summary>Кеш типов "Месторождения".</summary>
            public static EditableListEx<RefField> RefField
                {
                    get
                        { return GetData(typeof (RefField)) as EditableListEx<RefField>; }
                }

            /// <summary>Кеш типов "Типы промывочных жидкостей".</summary>
            public static EditableListEx<RefFluidType> RefFluidType
                {
                    get
                        { return GetData(typeof (RefFluidType)) as EditableListEx<RefFluidType>; }
                }

            /// <summary>Кеш типов "Категории горных пород".</summary>
            public static EditableListEx<RefFormation> RefFormation
                {
                    get
                        { return GetData(typeof (RefFormation)) as EditableListEx<RefFormation>; }
                }

            /// <summary>Кеш типов "Геологические задачи".</summary>
            public static EditableListEx<RefGeoTarget> RefGeoTarget
                {
                    get
                        { return GetData(typeof (RefGeoTarget)) as EditableListEx<RefGeoTarget>; }
                }

            /// <summary>Кеш типов "Виды проектов сооружения единичных скважин".</summary>
            public static EditableListEx<RefProjectKind> RefProjectKind
                {
                    get
                        { return GetData(typeof (RefProjectKind)) as EditableListEx<RefProjectKind>; }
                }

            /// <summary>Кеш типов "Виды проектов сооружения скважин".</summary>
            public static EditableListEx<RefProjectVersion> RefProjectVersion
                {
                    get
                        { return GetData(typeof (RefProjectVersion)) as EditableListEx<RefProjectVersion>; }
                }

            /// <summary>Кеш типов "Стратиграфические объекты".</summary>
            public static EditableListEx<RefGeologicalHorizon> RefGeologicalHorizon
                {
                    get
                        { return GetData(typeof (RefGeologicalHorizon)) as EditableListEx<RefGeologicalHorizon>; }
                }

            /// <summary>Кеш типов "Задержки при бурении".</summary>
            public static EditableListEx<RefInceptionDelay> RefInceptionDelay
                {
                    get
                        { return GetData(typeof (RefInceptionDelay)) as EditableListEx<RefInceptionDelay>; }
                }

            /// <summary>Кеш типов "Расстояния перебазировок".</summary>
            public static EditableListEx<RefMovementDistance> RefMovementDistance
                {
                    get
                        { return GetData(typeof (RefMovementDistance)) as EditableListEx<RefMovementDistance>; }
                }

            /// <summary>Кеш типов "Передислокации буровых установок".</summary>
            public static EditableListEx<RefRigMovement> RefRigMovement
                {
                    get
                        { return GetData(typeof (RefRigMovement)) as EditableListEx<RefRigMovement>; }
                }

            /// <summary>
            /// Typed access to cached RefRigCategory records.
            /// </summary>
            public static EditableListEx<RefRigCategory> RefRigCategory
                {
                    get
                        { return GetData(typeof (RefRigCategory)) as EditableListEx<RefRigCategory>; }
                }

            /// <summary>
            /// Typed access to cached RefRigUsage records.
            /// </summary>
            public static EditableListEx<RefRigUsage> RefRigUsage
                {
                    get
                        { return GetData(typeof (RefRigUsage)) as EditableListEx<RefRigUsage>; }
                }

            /// <summary>
            /// Typed access to cached RefPosition records.
            /// </summary>
            public static EditableListEx<RefPosition> RefPosition
                {
                    get
                        { return GetData(typeof (RefPosition)) as EditableListEx<RefPosition>; }
                }

            /// <summary>Кеш типов "Буровые установки".</summary>
            public static EditableListEx<RefRigUsage> RefRigModel
                {
                    // Reads the RefRigUsage entry, so it returns the same list as RefRigUsage.
                    get
                        { return GetData(typeof (RefRigUsage)) as EditableListEx<RefRigUsage>; }
                }

            /// <summary>Кеш типов "Буровые установки".</summary>
            public static EditableListEx<RefRig> RefRig
                {
                    get
                        { return GetData(typeof (RefRig)) as EditableListEx<RefRig>; }
                }

            /// <summary>Кеш типов "Элементы схем выполнения работ".</summary>
            public static EditableListEx<RefWorkSchemeItem> RefSchemeItem
                {
                    get
                        { return GetData(typeof (RefWorkSchemeItem)) as EditableListEx<RefWorkSchemeItem>; }
                }

            /// <summary>Кеш типов "Структура предприятий".</summary>
            public static EditableListEx<RefStructureCompany> RefStructureCompany
                {
                    get
                        { return GetData(typeof (RefStructureCompany)) as EditableListEx<RefStructureCompany>; }
                }

            /// <summary>Кеш типов "Структура предприятий".</summary>
            public static EditableListEx<RefStructureFolder> RefStructureFolder
                {
                    get
                        { return GetData(typeof (RefStructureFolder)) as EditableListEx<RefStructureFolder>; }
                }

            /// <summary>Кеш типов "Категории скважин".</summary>
            public static EditableListEx<RefWellCategory> RefWellCategory
                {
                    get
                        { return GetData(typeof (RefWellCategory)) as EditableListEx<RefWellCategory>; }
                }

            /// <summary>Кеш типов "Схемы расположения обсадных колонн".</summary>
            public static EditableListEx<RefWellDesign> RefWellDesign
                {
                    get
                        { return GetData(typeof (RefWellDesign)) as EditableListEx<RefWellDesign>; }
                }

            /// <summary>Кеш типов "Элементы схем расположения обсадных колонн".</summary>
            public static EditableListEx<RefWellDesignItem> RefWellDesignItem
                {
                    get
                        { return GetData(typeof (RefWellDesignItem)) as EditableListEx<RefWellDesignItem>; }
                }

            /// <summary>Кеш типов "Назначения скважин".</summary>
            public static EditableListEx<RefWellKind> RefWellKind
                {
                    get
                        { return GetData(typeof (RefWellKind)) as EditableListEx<RefWellKind>; }
                }

            /// <summary>Кеш типов "Скважины".</summary>
            public static EditableListEx<RefWell> RefWell
                {
                    get
                        { return GetData(typeof (RefWell)) as EditableListEx<RefWell>; }
                }

            /// <summary>Кеш типов "Методы инклинометрии".</summary>
            public static EditableListEx<RefWellSurveyMethod> RefWellSurveyMethod
                {
                    get
                        { return GetData(typeof (RefWellSurveyMethod)) as EditableListEx<RefWellSurveyMethod>; }
                }

            /// <summary>Кеш типов "Работы, выполняемые буровыми бригадами".</summary>
            public static EditableListEx<RefWork> RefWork
                {
                    get
                        { return GetData(typeof (RefWork)) as EditableListEx<RefWork>; }
                }

            /// <summary>
            /// Typed access to cached RefWorkBasis records.
            /// </summary>
            public static EditableListEx<RefWorkBasis> RefWorkBasis
                {
                    get
                        { return GetData(typeof (RefWorkBasis)) as EditableListEx<RefWorkBasis>; }
                }

            /// <summary>Кеш типов "Схемы выполнения работ".</summary>
            public static EditableListEx<RefWorkScheme> RefWorkScheme
                {
                    get
                        { return GetData(typeof (RefWorkScheme)) as EditableListEx<RefWorkScheme>; }
                }

            /// <summary>Кеш типов "Настройки импорта индикаторных графиков".</summary>
            public static EditableListEx<SettingDn7> SettingDn7
                {
                    get
                        { return GetData(typeof (SettingDn7)) as EditableListEx<SettingDn7>; }
                }

            /// <summary>Кеш типов "Настройки отчтов: Подписи лиц, ответственных за составление документов".</summary>
            public static EditableListEx<SettingReportSignature> SettingReportSignature
                {
                    get
                        { return GetData(typeof (SettingReportSignature)) as EditableListEx<SettingReportSignature>; }
                }

            /// <summary>Кеш типов "Настройки цвета работ".</summary>
            public static EditableListEx<SettingWorkColor> SettingWorkColor
                {
                    get
                        { return GetData(typeof (SettingWorkColor)) as EditableListEx<SettingWorkColor>; }
                }

            /// <summary>Кеш типов "Настройки пользователей системы".</summary>
            public static EditableListEx<SettingUser> SettingUser
                {
                    get
                        { return GetData(typeof (SettingUser)) as EditableListEx<SettingUser>; }
                }

            /// <summary>Кеш типов "Отображаемое имя пользователя".</summary>
            public static EditableListEx<UserDescription> UserDescriptions
                {
                    get
                        { return GetData(typeof (UserDescription)) as EditableListEx<UserDescription>; }
                }

            /// <summary>Кеш типов "Типы разделов сообщения о готовности объекта строительства к бурению".</summary>
            public static EditableListEx<RefTaskSection> RefTaskSections
                {
                    get
                        { return GetData(typeof (RefTaskSection)) as EditableListEx<RefTaskSection>; }
                }

            /// <summary>Кеш типов "Риски заказчика".</summary>
            public static EditableListEx<RefTaskRisk> RefTaskRisks
                {
                    get
                        { return GetData(typeof (RefTaskRisk)) as EditableListEx<RefTaskRisk>; }
                }

            /// <summary>Кеш типов "Категории рисков заказчика".</summary>
            public static EditableListEx<RefTaskRiskCategory> RefTaskRiskCategory
                {
                    get
                        { return GetData(typeof (RefTaskRiskCategory)) as EditableListEx<RefTaskRiskCategory>; }
                }

            /// <summary>Кеш типов "Последствия отказов от мероприятий заказчика".</summary>
            public static EditableListEx<RefTaskRiskDecline> RefTaskRiskDecline
                {
                    get
                        { return GetData(typeof (RefTaskRiskDecline)) as EditableListEx<RefTaskRiskDecline>; }
                }

            /// <summary>Кеш типов "Предупреждаемые последствия отказов".</summary>
            public static EditableListEx<RefTaskRiskEffect> RefTaskRiskEffect
                {
                    get
                        { return GetData(typeof (RefTaskRiskEffect)) as EditableListEx<RefTaskRiskEffect>; }
                }

            /// <summary>Кеш типов "Группы рисков заказчика".</summary>
            public static EditableListEx<RefTaskRiskGroup> RefTaskRiskGroup
                {
                    get
                        { return GetData(typeof (RefTaskRiskGroup)) as EditableListEx<RefTaskRiskGroup>; }
                }

            /// <summary>Кеш типов "Пункты записей сообщений о готовности объекта строительства к бурению".</summary>
            public static EditableListEx<RefTaskItem> RefTaskItem
                {
                    get
                        { return GetData(typeof (RefTaskItem)) as EditableListEx<RefTaskItem>; }
                }

            /// <summary>Кеш типов "Замечания сообщений о готовности объекта строительства к бурению".</summary>
            public static EditableListEx<DrillTaskRemark> DrillTaskRemark
                {
                    get
                        { return GetData(typeof (DrillTaskRemark)) as EditableListEx<DrillTaskRemark>; }
                }

            /// <summary>Кеш типов "Геологические осложнения".</summary>
            public static EditableListEx<RefGeoProblem> RefGeoProblem
                {
                    get
                        { return GetData(typeof (RefGeoProblem)) as EditableListEx<RefGeoProblem>; }
                }

            /// <summary>Кеш типов "Сложности проводки скважин".</summary>
            public static EditableListEx<RefWellDifficulty> RefWellDifficulty
                {
                    get
                        { return GetData(typeof (RefWellDifficulty)) as EditableListEx<RefWellDifficulty>; }
                }

            /// <summary>Кеш типов "Список предприятий для отчетов FraSMB".</summary>
            public static EditableListEx<FRSMB.RefCompany> RefCompany
                {
                    // Keyed by FRSMB.RefCompany, which is a different type from any other
                    // RefCompany.
                    get
                        { return GetData(typeof (FRSMB.RefCompany)) as EditableListEx<FRSMB.RefCompany>; }
                }

            /// <summary>Кеш типов "Список подразделений для отчетов FraSMB".</summary>
            public static EditableListEx<FRSMB.RefDepartment> RefDepartment
                {
                    get
                        { return GetData(typeof (FRSMB.RefDepartment)) as EditableListEx<FRSMB.RefDepartment>; }
                }

            /// <summary>Кеш типов "Обеспеченность объекта бурения средствами механизации".</summary>
            public static EditableListEx<RefWorksiteSupply> RefWorksiteSupply
                {
                    get
                        { return GetData(typeof (RefWorksiteSupply)) as EditableListEx<RefWorksiteSupply>; }
                }

            /// <summary>Кеш ресурсов бурового раствора для отчета по оборудованию.</summary>
            public static EditableListEx<RefEquipmentRequest> RefEquipmentRequest
                {
                    get
                        { return GetData(typeof (RefEquipmentRequest)) as EditableListEx<RefEquipmentRequest>; }
                }

            /// <summary>Кеш типов "Насосно-компрессорные трубы".</summary>
            public static EditableListEx<RefDrillPipe> RefDrillPipe
                {
                    get
                        { return GetData(typeof (RefDrillPipe)) as EditableListEx<RefDrillPipe>; }
                }

            /// <summary>Кеш типов "Сведения об освоении скважин".</summary>
            public static EditableListEx<RefWellCompletion> RefWellCompletion
                {
                    get
                        { return GetData(typeof (RefWellCompletion)) as EditableListEx<RefWellCompletion>; }
                }

            /// <summary>Кеш типов "Разделы ответов о готовности пунктов записей объекта строительства к бурению".</summary>
            public static EditableListEx<DrillTaskResponseSection> DrillTaskResponseSection
                {
                    get
                        { return GetData(typeof (DrillTaskResponseSection)) as EditableListEx<DrillTaskResponseSection>; }
                }

            /// <summary>Кеш типов "Ответственные за выполнения пунктов записей сообщения о готовности объекта строительства к бурению".</summary>
            public static EditableListEx<DrillTaskResponsibility> DrillTaskResponsibility
                {
                    get
                        { return GetData(typeof (DrillTaskResponsibility)) as EditableListEx<DrillTaskResponsibility>; }
                }
        }
}
