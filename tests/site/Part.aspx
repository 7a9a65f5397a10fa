<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><body><p id="part">loaded by Url</p></body></html>
