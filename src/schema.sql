create table customers (uname text primary key, passwd text, name text, address text, email text, cell text, gender text, country text, city text);
create table products (pName text primary key, type text, productQuantity text, unitPrice text);
create table orders (orderId integer primary key, uname text references customers (uname), date datetime not null);
create table itemLists (orderId integer not null references orders (orderId), pName text not null references products (pName), quantity integer not null, totalPrice integer not null, primary key (orderId, pName));
