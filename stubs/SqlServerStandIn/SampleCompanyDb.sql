-- Sample rows for the SQL Server stand-in's company database, so that the program shows something here.
insert into UserMst (UserId, UserName) values (1, 'Admin');
insert into UserMst (UserId, UserName) values (2, 'Ravi');
