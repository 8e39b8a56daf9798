create table danhmuc(madanhmuc int identity(1,1) primary key, tendanhmuc nvarchar(100));
create table nhasanxuat(mansx int identity(1,1) primary key, tennsx nvarchar(100));
create table sanpham(masanpham int identity(1,1) primary key, tensanpham nvarchar(200), giasanpham int, hinh nvarchar(200), madanhmuc int, mansx int, enable nvarchar(1));
create table chitietsanpham(masanpham int primary key, manhinh nvarchar(100), hedieuhanh nvarchar(100), camerasau nvarchar(100), cameratruoc nvarchar(100), cpu nvarchar(100), ram nvarchar(100), bonhotrong nvarchar(100), thenho nvarchar(100), sim nvarchar(100), pin nvarchar(100), ketnoi nvarchar(100), kichthuoc nvarchar(100), trongluong nvarchar(100), baohanh nvarchar(100));
create table thanhvien(mathanhvien int identity(1,1) primary key, username nvarchar(50), password nvarchar(50), email nvarchar(100), hoten nvarchar(100), ngaysinh nvarchar(20), diachi nvarchar(100), sodienthoai nvarchar(20), cmnd nvarchar(20), capbac nvarchar(1));
create table hoadon(mahoadon nvarchar(50) primary key, mathanhvien int, ngaymua nvarchar(50), ngaygiao nvarchar(50));
create table chitiethoadon(mahoadon nvarchar(50), masanpham int, soluong int);
