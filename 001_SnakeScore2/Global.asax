<%@ Application Inherits="SnakeScore2.Global" %>
