// Placeholder for the system web pages' settings script (the controller's own pages are not available): the
// settings the download writes from the function area settings and the upload reads back.
var TALVINIA_CONF_TAG_UPDATE_INTERVAL = 1000;
var TALVINIA_CONF_TREND_INTERVAL = 3;
var TALVINIA_CONF_WORD_ORDER = 0;
var DR_MONITOR = 0;
var TALVINIA_CONF_REPLACE_POINT = ".";
