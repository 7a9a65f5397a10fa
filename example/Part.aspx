<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<body>
    <p>This page is loaded into the right panel by its Url, at <%= DateTime.Now.ToLongTimeString() %>.</p>
</body>
</html>
