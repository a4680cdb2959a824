CREATE TABLE VerificationPolicies (VerificationPolicyID INTEGER PRIMARY KEY, PolicyName TEXT NOT NULL, PolicyDescription TEXT NOT NULL);
-- PermissionsAppliedTo: the user, group or OU through which the policy reaches the user
CREATE TABLE VerificationPolicyUsers (VerificationPolicyID INTEGER NOT NULL, UserID TEXT NOT NULL, PermissionsAppliedTo TEXT NOT NULL);
INSERT INTO VerificationPolicies VALUES (1, 'Staff', 'Security questions'), (2, 'Administrators', 'Questions and a PIN'), (3, 'Students', 'Date of birth');
INSERT INTO VerificationPolicyUsers VALUES (1, 'jsmith', 'Staff'), (2, 'jsmith', 'Domain Admins'), (1, 'mjones', 'Staff'), (3, 'mjones', 'Tutors'), (1, 'abrown', 'abrown'), (1, 'abrown', 'Staff');
