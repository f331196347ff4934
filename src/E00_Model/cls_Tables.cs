namespace E00_Model
{
    /// <summary>File attachments of a patient's record.</summary>
    public class cls_C_DINHKEM
    {
        public const string tb_TenBang = "c_dinhkem";
        public const string col_ID = "id";
        public const string col_MaBN = "mabn";
        public const string col_TenBN = "tenbn";
        public const string col_TenKP = "tenkp";
        public const string col_NgayVaoVien = "ngayvaovien";
        public const string col_TenFile = "tenfile";
        public const string col_NamSinh = "namsinh";
        public const string col_Phai = "phai";
        public const string col_DiaChi = "diachi";
    }

    /// <summary>System options; the storage servers are the rows of module SERVER.</summary>
    public class cls_TBL_OPTION
    {
        public const string tb_TenBang = "TBL_OPTION";
        public const string col_ID = "ID";
        public const string col_SYSPARAID = "SYSPARAID";
        public const string col_SYSPARANAME = "SYSPARANAME";
        public const string col_GROUPID = "GROUPID";
        public const string col_VALUE = "VALUE";
        public const string col_NOTES = "NOTES";
        public const string col_ACTIVE = "ACTIVE";
        public const string col_MODULEID = "MODULEID";
        public const string col_FUNCTIONID = "FUNCTIONID";
    }

    /// <summary>The patient dictionary.</summary>
    public class cls_BoTuDienBenhNhan
    {
        public const string tb_TenBang = "btdbn";
        public const string col_MaBenhNhan = "mabn";
        public const string col_HoTen = "hoten";
        public const string col_NamSinh = "namsinh";
        public const string col_Phai = "phai";
        public const string col_Thon = "thon";
    }

    /// <summary>The hospital's departments.</summary>
    public class cls_BTDKP_BV
    {
        public const string tb_TenBang = "BTDKP_BV";
        public const string col_MaKP = "MAKP";
        public const string col_TenKP = "TENKP";
    }

    /// <summary>Inpatient admissions.</summary>
    public class cls_BenhAnDT
    {
        public const string tb_TenBang = "BENHANDT";
        public const string col_MaBN = "MABN";
        public const string col_MaKP = "MAKP";
        public const string col_Ngay = "NGAY";
    }

    /// <summary>Outpatient treatment records.</summary>
    public class cls_BENHANNGTR
    {
        public const string tb_TenBang = "BENHANNGTR";
        public const string col_MaBN = "MABN";
        public const string col_MaKP = "MAKP";
        public const string col_Ngay = "NGAY";
    }

    /// <summary>Emergency records.</summary>
    public class cls_BENHANCC
    {
        public const string tb_TenBang = "BENHANCC";
        public const string col_MaBN = "MABN";
        public const string col_MaKP = "MAKP";
        public const string col_Ngay = "NGAY";
    }

    /// <summary>Clinic visits.</summary>
    public class cls_BENHANPK
    {
        public const string tb_TenBang = "BENHANPK";
        public const string col_MaBN = "MABN";
        public const string col_MaKP = "MAKP";
        public const string col_Ngay = "NGAY";
    }

    /// <summary>Purchase requests of a month (in the month's schema).</summary>
    public class cls_D_DeNghiMuaHangLL
    {
        public const string tb_TenBang = "D_DENGHIMUAHANGLL";
        public const string col_ID = "ID";
        public const string col_SoChungTu = "SOCHUNGTU";
        public const string col_NgayChungTu = "NGAYCHUNGTU";
        public const string col_SoHopDong = "SOHOPDONG";
        public const string col_GhiChu1 = "GHICHU1";
        public const string col_GhiChu2 = "GHICHU2";
        public const string col_TrangThai = "TRANGTHAI";
        public const string col_TrangThaiDuyet = "TRANGTHAIDUYET";
    }

    /// <summary>The lines of a purchase request.</summary>
    public class cls_D_DeNghiMuaHangCT
    {
        public const string tb_TenBang = "D_DENGHIMUAHANGCT";
    }
}
