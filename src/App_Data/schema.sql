CREATE TABLE admin (Id integer PRIMARY KEY, name nvarchar, password nvarchar);
CREATE TABLE std_evaluation (Id integer PRIMARY KEY, question_no int NOT NULL, A int, B int, C int);
CREATE TABLE comment (Id integer PRIMARY KEY, question_no nvarchar, coments nvarchar);
CREATE TABLE students_question (Id integer PRIMARY KEY, question_no nvarchar, std_question nvarchar);
INSERT INTO std_evaluation (question_no, A, B, C) VALUES
    (1, 0, 0, 0), (2, 0, 0, 0), (3, 0, 0, 0), (4, 0, 0, 0), (5, 0, 0, 0),
    (6, 0, 0, 0), (7, 0, 0, 0), (8, 0, 0, 0), (9, 0, 0, 0), (10, 0, 0, 0);
