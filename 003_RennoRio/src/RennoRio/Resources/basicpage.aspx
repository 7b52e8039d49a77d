<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<title>Chart</title>
</head>
<body>
<form id="form1" runat="server">
<div id="chart"></div>
</form>
</body>
</html>
