// Stand-in for Pv.Data.Wellsite: the constant row ids of the outside wellsite database, which is
// not to be had here. Each id is a distinct stand-in; the real ones live in that database.
namespace Pv.Data.Wellsite
{
    using System;

    public static class ref_well_kind
    {
        public static readonly Guid Горизонтальная = new Guid("650cea43-4166-43db-9280-bc257c10a27b");
        public static readonly Guid горизонтальная_под_многостадийное_ГРП = new Guid("96e9401f-bfd1-44f1-890c-e3afa3cf8429");
        public static readonly Guid горизонтальная_под_многостадийное_ГРП_с_пилотом = new Guid("cb1f7905-1b24-4de7-8ea2-e65a23c13dd4");
        public static readonly Guid горизонтальная_с_пилотом = new Guid("9c8fc7e0-7345-4b61-a532-c7b3648bcca3");
        public static readonly Guid горизонтальная_с_пилотом_на_Т3 = new Guid("ce5e686d-13d1-4a86-93da-3f660943a7fe");
        public static readonly Guid многозабойная_2ствола_с_пилотом = new Guid("d0975f07-1dbd-455d-a653-a3fc03ab654b");
        public static readonly Guid Наклонно_направленная = new Guid("db6cb8ec-b126-4e73-9022-87ba9b899855");
    }

    public static class ref_well_category
    {
        public static readonly Guid Водозаборная = new Guid("de6359f1-e649-4e23-8925-95814d52291e");
        public static readonly Guid Добывающая = new Guid("c1813584-3df3-461d-8730-33b1d1ba7372");
    }

    public static class v_company_structure
    {
        public static readonly Guid well_cluster = new Guid("7d587c4a-18b2-4486-be3a-2f1ed671a635");
        public static readonly Guid Field = new Guid("eee0c3ee-dc98-4338-9a1e-ba7860ff80e1");
        public static readonly Guid OilField = new Guid("0b282f68-bcc4-4a0e-b2b9-5f0c919e90b9");
        public static readonly Guid well = new Guid("8d00fb52-1958-4ce0-ad2c-ba8c7d12305c");
    }
}
