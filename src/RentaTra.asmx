<%@ WebService Class="WebServiceProjectSample.RentaTra" %>
