-- Sample rows for the SQL Server stand-in's current database, so that the program shows something here:
-- books, parties with addresses, areas, and history rows of each module (original, modified, deleted).
insert into AreaMst (AreaId, AreaName) values (1, 'Ring Road');
insert into AreaMst (AreaId, AreaName) values (2, 'Udhna');
insert into AccMst (AccId, AccName, AccType, BlockNo, LandMark, Street, AreaId) values
    (1, 'Sales Book', 'BOOK', null, null, null, null),
    (2, 'Purchase Book', 'BOOK', null, null, null, null),
    (3, 'HDFC Bank', 'BANK', null, null, null, null),
    (4, 'Return Book', 'BOOK', null, null, null, null),
    (5, 'Cash', 'CASH', null, null, null, null),
    (6, 'Sales', 'SALES', null, null, null, null),
    (10, 'Om Fabrics', 'DEBTOR', '14', 'Near Station', 'Station Road', 2),
    (11, 'Krishna Silk Mills', 'DEBTOR', 'B-7', 'Textile Market', 'Ring Road', 1),
    (12, 'Laxmi Yarn Traders', 'CREDITOR', '301', null, 'Sahara Darwaja', 1),
    (20, 'Mahesh Agent', 'AGENT', null, null, null, null),
    (21, 'Surat Transport', 'TRANSPORT', null, null, null, null);
insert into ItemGrpMst (ItemGrpId, ItemGrpName) values (1, 'Grey Fabric'), (2, 'Yarn');
insert into HasteMst (HasteId, HasteName) values (1, 'Direct');
insert into DeptMst (DeptId, DeptName) values (1, 'Weaving');
insert into CategoryMst (CategoryId, CategoryName) values (1, 'Retail');
insert into TransportMst (TransportId, TransportName) values (1, 'Surat Transport');
insert into VehicleMst (VehicleId, VehicleName) values (1, 'GJ05 AB 1234');
insert into DriverMst (DriverId, DriverName) values (1, 'Ramesh');

insert into PurcMst_History (PurcId, BookId, AccId, AgentId, SerialNo, SerialDt, InvNo, InvDt, TAmt, NetAmt, CrtBy, CrtDate, MdfBy, MdfDate, IsDeleted) values
    (1, 2, 12, 20, 1, '2026-04-05', 'LY-101', '2026-04-04', 10000, 10500, 1, '2026-04-05 10:00:00', 0, null, 0),
    (1, 2, 12, 20, 1, '2026-04-05', 'LY-101', '2026-04-04', 12000, 12600, 1, '2026-04-05 10:00:00', 2, '2026-04-06 11:30:00', 0),
    (2, 2, 11, 0, 2, '2026-05-10', 'KS-55', '2026-05-09', 8000, 8400, 1, '2026-05-10 09:15:00', 0, null, 0),
    (2, 2, 11, 0, 2, '2026-05-10', 'KS-55', '2026-05-09', 8000, 8400, 1, '2026-05-10 09:15:00', 2, '2026-05-12 16:00:00', 2);
insert into SaleMst_History (SaleId, BookId, AccId, DAccId, AgentId, AreaId, InvNo, InvDt, SerialNo, SerialDt, TAmt, NetAmt, AdLsFld1Caption, AdLsFld1Amt, CrtBy, CrtDate, MdfBy, MdfDate, IsDeleted) values
    (1, 1, 10, 11, 20, 2, 1, '2026-04-08', 1, '2026-04-08', 5000, 5250, 'Freight', 250, 1, '2026-04-08 12:00:00', 0, null, 0),
    (1, 1, 10, 11, 20, 2, 1, '2026-04-08', 1, '2026-04-08', 5500, 5775, 'Freight', 275, 1, '2026-04-08 12:00:00', 2, '2026-04-09 10:00:00', 0),
    (2, 1, 11, 11, 0, 1, 2, '2026-06-15', 2, '2026-06-15', 7000, 7350, '', 0, 2, '2026-06-15 15:45:00', 1, '2026-06-16 09:00:00', 2);
insert into BankMst_History (BankId, BookId, AccId, AreaId, Voucher, Date, Entry, Mode, Amount, CrtBy, CrtDate, MdfBy, MdfDate, IsDeleted) values
    (1, 3, 10, 2, 1, '2026-04-20', 'Receipt', 'BANK', 5250, 1, '2026-04-20 11:00:00', 0, null, 0),
    (1, 3, 10, 2, 1, '2026-04-20', 'Receipt', 'BANK', 5775, 1, '2026-04-20 11:00:00', 2, '2026-04-21 10:30:00', 0),
    (2, 3, 12, 1, 2, '2026-05-25', 'Payment', 'BANK', 10500, 1, '2026-05-25 14:00:00', 1, '2026-05-26 12:00:00', 2);
insert into SaleRtnMst_History (SaleRtnId, BookId, AccId, AgentId, SerialNo, SerialDt, Reason, TAmt, NetAmt, CrtBy, CrtDate, MdfBy, MdfDate, IsDeleted) values
    (1, 4, 10, 20, 1, '2026-04-25', 'Damaged', 500, 525, 1, '2026-04-25 10:00:00', 0, null, 0),
    (1, 4, 10, 20, 1, '2026-04-25', 'Damaged', 600, 630, 1, '2026-04-25 10:00:00', 2, '2026-04-26 10:00:00', 0),
    (1, 4, 10, 20, 1, '2026-04-25', 'Damaged', 600, 630, 1, '2026-04-25 10:00:00', 2, '2026-04-27 10:00:00', 2);
insert into PurcRtnMst_History (PurcRtnId, BookId, AccId, SerialNo, SerialDt, Reason, TAmt, NetAmt, CrtBy, CrtDate, MdfBy, MdfDate, IsDeleted) values
    (1, 4, 12, 1, '2026-05-02', 'Short length', 1000, 1050, 2, '2026-05-02 10:00:00', 0, null, 0),
    (1, 4, 12, 1, '2026-05-02', 'Short length', 900, 945, 2, '2026-05-02 10:00:00', 1, '2026-05-03 17:00:00', 0);
