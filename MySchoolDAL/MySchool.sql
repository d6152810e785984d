-- MySchool database. Each identity column comes last, so the program's INSERTs that name no
-- columns fill the others in order.
create table grade (
    gradeid integer primary key,
    gradename varchar(50) not null
);

create table subject (
    subjectid integer primary key,
    subjectname varchar(50) not null,
    gradeid integer not null
);

create table student (
    loginpwd varchar(50) not null,
    studentname varchar(50) not null,
    gender varchar(10),
    gradeid integer not null,
    phone varchar(50),
    address varchar(255),
    birthday timestamp,
    email varchar(50),
    studentno serial primary key
);

create table result (
    studentno integer not null,
    subjectid integer not null,
    studentresult integer not null,
    examdate timestamp not null,
    id serial primary key
);

create table teacher (
    name varchar(50) not null,
    age integer not null,
    teacheryear integer not null,
    gradeid integer not null,
    id serial primary key
);

insert into grade values (1, 'Grade 1'), (2, 'Grade 2'), (3, 'Grade 3');

insert into subject values (1, 'Chinese', 1), (2, 'Math', 1), (3, 'English', 2), (4, 'Physics', 2), (5, 'Chemistry', 3);
