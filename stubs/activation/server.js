// Stand-in for the maker's activation server: it refuses every request, always, and logs each
// request on its standard output.
// Usage: node server.js PORT
'use strict';
require('http').createServer((req, res) => {
  console.log(new Date().toISOString(), req.method, req.url);
  res.writeHead(403, { 'Content-Type': 'text/plain' });
  res.end('Activation refused.\n');
}).listen(Number(process.argv[2]), '127.0.0.1');
