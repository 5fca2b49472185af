-- The company database's table that the History Data screen reads: the users named in CrtBy and MdfBy.
create table UserMst (UserId int, UserName varchar(100));
