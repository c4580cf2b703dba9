INSERT INTO Company VALUES (1, 'Acme Ltd'), (2, 'Globex');
INSERT INTO Person VALUES (1, 'Jane', 'Doe'), (2, NULL, 'Smith');
INSERT INTO Phone VALUES (1, '+44', '20', '79460000', NULL), (2, '+44', '161', '4960000', NULL), (3, '+49', '30', '1234567', NULL), (4, '+44', '20', '79460001', NULL);
INSERT INTO PhoneLink VALUES (1, 5, 1, 'Business', 1, NULL), (2, 13, 1, 'Mobile', 2, NULL), (3, 5, 2, 'Business', 3, NULL), (4, 13, 2, 'Business', 3, NULL), (5, 5, 1, 'Fax', 4, NULL);
