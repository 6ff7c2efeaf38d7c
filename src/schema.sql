-- The tables of the NORRETEC_BO and MiFin master-detail screens; scripts/start-db applies it, and may again.
CREATE TABLE IF NOT EXISTS area (areaid serial PRIMARY KEY, areacode text, areaname text NOT NULL);
CREATE TABLE IF NOT EXISTS subarea (subareaid serial PRIMARY KEY, areaid integer NOT NULL REFERENCES area, subareaname text NOT NULL);

CREATE TABLE IF NOT EXISTS bank (bankid serial PRIMARY KEY, bankcode text, bankname text NOT NULL);
CREATE TABLE IF NOT EXISTS bankbranch (bankbranchid serial PRIMARY KEY, bankid integer NOT NULL REFERENCES bank, branchname text NOT NULL);

CREATE TABLE IF NOT EXISTS customergroup (customergroupid serial PRIMARY KEY, groupcode text, groupname text NOT NULL);
CREATE TABLE IF NOT EXISTS member (memberid serial PRIMARY KEY, membercode text, membername text NOT NULL);
CREATE TABLE IF NOT EXISTS customergroupmember (customergroupmemberid serial PRIMARY KEY,
    customergroupid integer NOT NULL REFERENCES customergroup, memberid integer NOT NULL REFERENCES member);

CREATE TABLE IF NOT EXISTS saleschannel (saleschannelid serial PRIMARY KEY, saleschannelcode text, saleschannelname text NOT NULL);
CREATE TABLE IF NOT EXISTS saleschanneltelephone (telephoneid serial PRIMARY KEY,
    saleschannelid integer NOT NULL REFERENCES saleschannel, telephoneno text);
CREATE TABLE IF NOT EXISTS saleschannelbranding (brandingid serial PRIMARY KEY,
    saleschannelid integer NOT NULL REFERENCES saleschannel, brandname text NOT NULL);

CREATE TABLE IF NOT EXISTS groups (groupid serial PRIMARY KEY, groupcode text, groupname text NOT NULL);
CREATE TABLE IF NOT EXISTS groupsalechannelmapp (groupsalechannelmappid serial PRIMARY KEY,
    groupid integer NOT NULL REFERENCES groups, saleschannelid integer NOT NULL REFERENCES saleschannel);

CREATE TABLE IF NOT EXISTS organizationbranch (organizationbranchid serial PRIMARY KEY, branchcode text, branchname text NOT NULL);
CREATE TABLE IF NOT EXISTS organizationbranchcontact (contactid serial PRIMARY KEY,
    organizationbranchid integer NOT NULL REFERENCES organizationbranch, contactname text NOT NULL);
CREATE TABLE IF NOT EXISTS organizationbranchcontacttelephone (telephoneid serial PRIMARY KEY,
    contactid integer NOT NULL REFERENCES organizationbranchcontact, telephoneno text);

CREATE TABLE IF NOT EXISTS relationshipmanager (relationshipmanagerid serial PRIMARY KEY, managercode text, managername text NOT NULL);
CREATE TABLE IF NOT EXISTS relationshipmanagerbranch (relationshipmanagerbranchid serial PRIMARY KEY,
    relationshipmanagerid integer NOT NULL REFERENCES relationshipmanager, organizationbranchid integer NOT NULL REFERENCES organizationbranch);
