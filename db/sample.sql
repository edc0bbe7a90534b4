-- Users to try (group INV): ravi, a pending contact request and an approved mutual fund request;
-- o'neil, a rejected contact request; meera, no request.
INSERT INTO tblMaster VALUES ('RS', '001', 'Pending'), ('RS', '002', 'Approved'), ('RS', '003', 'Rejected'),
    ('O', 'SAL', 'Salaried'), ('TS', 'RI', 'Resident Individual'), ('S', 'MH', 'Maharashtra'), ('L', 'URB', 'Urban');

INSERT INTO tblModifyRequest VALUES
    ('MR1', 'ravi', 'INV', 'C', '002', 'Verified', '2025-11-20 09:00:00'),
    ('MR2', 'ravi', 'INV', 'C', '001', 'Awaiting approval', '2026-03-05 14:30:00'),
    ('MR3', 'ravi', 'INV', 'MF', '002', 'Documents verified', '2026-02-10 10:15:00'),
    ('MR4', 'o''neil', 'INV', 'C', '003', 'PIN does not match the city', '2026-01-08 16:45:00');

INSERT INTO tblModifyContact VALUES
    ('MR2', '12 Park Street', 'Andheri East', 'Near Station', 'India', 'Maharashtra', 'Mumbai', '400069',
     '022-26831234', '022-40001234', '9820012345', '022-26831235', '022-40001235', 'ravi@example.com', 'SAL', 'RI', 'MH', 'URB'),
    ('MR4', '7 Hill Road', 'Bandra West', '', 'India', 'Maharashtra', 'Pune', '400050',
     '022-26420000', '', '9820054321', '', '', 'oneil@example.com', 'SAL', 'RI', 'MH', 'URB');

INSERT INTO tblModifyMutualFund VALUES
    ('MR3', 'Suresh', 'Kumar', 'ABCPK1234F', '5/1/1970', '12 Park Street, Mumbai',
     'Anita', 'Kumar', 'Spouse', '12-11-1985', '12 Park Street, Mumbai');
