<%@ WebService Class="SnakeScore2.SnakeScore" %>
